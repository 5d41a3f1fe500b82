// The engine's part: each job's objects built with their inspector fields, then the player's taps, drags
// and triggers, frame by frame. Each job returns what came of it, read from the objects.
using UnityEngine;

/// <summary>
/// All jobs build into one static scene list, and some read what an earlier job left: NextLevel
/// needs Bag's Next, Bag needs SlideIn's shoes, Sew needs Cloth's ToSew and Phase needs Necklace's
/// objects. Run them in that order with no Scene call between.
/// </summary>
public static class Scenes {
	/// <summary>
	/// LoadLevel empties the scene and the destroy queue first. The click-sound object is made
	/// afterwards because Tap finds it by name and would throw without it.
	/// </summary>
	public static void Scene(string level){
		Application.LoadLevel(level);
		New("ClickButtonSound").AddComponent<AudioSource>();
	}

	public static ScannerDetect Scanner(){
		// The head starts at (5, 1) as the scanner's child, so dragging the scanner from (5, 0) to
		// (0, 0) moves the head by the same offset, to (0, 1).
		GameObject scanner = New("Scanner", 5), head = New("Head", 5, 1, scanner);
		scanner.AddComponent<DragItem>();
		Off<Animator>(head);
		head.AddComponent<AudioSource>();
		ScannerDetect scan = head.AddComponent<ScannerDetect>();
		scan.sp = new[]{ Art("one"), Art("two"), Art("three") };
		scan.Meter = New("Meter");
		scan.Meter.AddComponent<SpriteRenderer>();
		scan.spawn = new(5, 0);
		GameObject[] items = { New("Item0"), New("Item1", 1), New("Item2", 2) };
		foreach(GameObject item in items){
			item.tag = "BuyItem";
			item.AddComponent<BoxCollider2D>();
			Off<Animator>(item).enabled = item == items[0];
			Off<MoveInTwo>(item).speedX = 4;
		}
		scan.nextObj = new[]{ items[1], items[2] };
		scan.Home = Hidden("Home");
		scan.Hand = Hidden("Hand");
		return scan;
	}

	public static string Scan(){
		ScannerDetect scan = Scanner();
		Play(1.5f);
		foreach(GameObject item in new[]{ GameObject.Find("Item0"), scan.nextObj[0], scan.nextObj[1] }){
			Drag(scan.transform.parent.gameObject, item.transform.position.x, 0);
			// 101 stay frames take 2.02 s. ScannerWantsAHundredStepsOnABuyItem expects no meter
			// sprite when a buy item is held only 100 frames at a time.
			Hold(scan, item, 101);
			Play(0.5f);
		}
		return $"Hand {scan.Hand.activeSelf}, meter {Look(scan.Meter)}, beep {scan.GetComponent<AudioSource>().isPlaying}, scanner at x {scan.transform.parent.position.x}, Home {scan.Home.activeSelf}";
	}

	public static string SlideIn(){
		GameObject hand = Hidden("Hand");
		foreach(string name in new[]{ "cap", "shirt", "shoes" }){
			GameObject item = New(name, -8);
			item.AddComponent<BoxCollider2D>();
			item.AddComponent<DragItem>();
			// The test's cap at x -4 is where speedX 4 would bring it from -8 in 50 frames, which
			// is half of the 100 frames that Play(2) runs.
			Off<MoveInTwo>(item).speedX = 4;
			ItemMoveIn moveIn = item.AddComponent<ItemMoveIn>();
			moveIn.startDelay = 0.5f;
			moveIn.Hand = hand;
		}
		Play(2);
		return $"cap at x {GameObject.Find("cap").transform.position.x:0.#}, Hand {hand.activeSelf}";
	}

	public static string Bag(){
		// shoes must already exist from SlideIn in this scene. Otherwise Find returns null and
		// reading its position throws.
		GameObject holder = New("Holder"), next = Hidden("Next"), shoes = GameObject.Find("shoes");
		Off<MoveInTwo>(holder).speedX = 5;
		next.AddComponent<Next>();
		BagDetect bag = New("Bag", 0, 0, holder).AddComponent<BagDetect>();
		bag.Next = next;
		foreach(string name in new[]{ "cap", "shirt", "shoes" }) Enter(bag, GameObject.Find(name));
		Play(1);
		return $"shoes at ({shoes.transform.position.x:0.#}, {shoes.transform.position.y}), Next {next.activeSelf}";
	}

	public static string NextLevel(){
		// Bag made Next hidden, but SendMessage reaches its script whether or not the object is
		// active.
		GameObject.Find("Next").SendMessage("OnMouseDown");
		return Application.loadedLevelName;
	}

	// A note is dropped on the wrong slot first.
	public static string Pay(){
		GameObject parent = New("Money"), paper = Hidden("PrintPaper"), home = Hidden("Home");
		paper.AddComponent<Animator>();
		GameObject[] notes = { New("10", 0, 0, parent), New("20", 0, 0, parent) };
		MoneyDetect[] slots = { New("10").AddComponent<MoneyDetect>(), New("20").AddComponent<MoneyDetect>() };
		for(int i = 0; i < 2; i++){
			notes[i].AddComponent<BoxCollider2D>();
			slots[i].MoneyParent = parent.transform;
			slots[i].Home = home;
			slots[i].PrintPaper = paper;
		}
		Enter(slots[1], notes[0]);
		// Destroy only queues the object. The end of this frame unparents and removes it, so
		// childCount still counts a destroyed note until the frame runs.
		Time.Step(0.02f);
		string wrong = $"notes {parent.transform.childCount}";
		Enter(slots[0], notes[0]);
		Time.Step(0.02f);
		Enter(slots[1], notes[1]);
		// The Animator is read 95 and then 105 frames after the last drop. The test expects it on
		// at the first read and off at the second.
		Play(1.9f);
		bool printing = paper.GetComponent<Animator>().enabled;
		Play(0.2f);
		return $"{wrong}, then {parent.transform.childCount}, Home {home.activeSelf}, printing {printing} then {paper.GetComponent<Animator>().enabled}";
	}

	public static string Open(){
		Container1 open = New("Box").AddComponent<Container1>();
		open.TargetPhaseObject = Hidden("Phase");
		open.HandHolding = Hidden("HandHolding");
		bool click = Tap(open);
		Time.Step(0.02f);
		// Interpolation runs left to right, so this second Tap comes after both shown flags are
		// read.
		return $"click {click}, shown {open.TargetPhaseObject.activeSelf} {open.HandHolding.activeSelf}, then click {Tap(open)}";
	}

	public static string Pick(){
		Container2 pick = New("Pick").AddComponent<Container2>();
		SewContainer1 sewPick = New("SewPick").AddComponent<SewContainer1>();
		// All three objects are named Dress, so only these fields tell them apart; Find would give
		// the first active one.
		pick.Target = sewPick.g1 = Hidden("Dress");
		pick.other1 = sewPick.g2 = New("Dress");
		pick.other2 = sewPick.Target = New("Dress");
		string shown = $"{Tap(pick)}: {pick.Target.activeSelf} {pick.other1.activeSelf} {pick.other2.activeSelf}";
		return $"click {shown}, click {Tap(sewPick)}: {pick.Target.activeSelf} {pick.other1.activeSelf} {pick.other2.activeSelf}";
	}

	public static string Change(){
		Changer changer = New("Red").AddComponent<Changer>();
		changer.Target = New("Model");
		changer.Target.AddComponent<SpriteRenderer>();
		changer.sp = Art("red dress");
		return $"click {Tap(changer)}, {Look(changer.Target)}";
	}

	public static string Cloth(){
		GameObject thread = New("thread"), toSew = New("ToSew");
		thread.AddComponent<SpriteRenderer>();
		toSew.AddComponent<SpriteRenderer>();
		Sew2Container cloth = New("Blue").AddComponent<Sew2Container>();
		cloth.thread = Art("blue thread");
		cloth.sp = Art("blue cloth");
		// One frame first lets Time.Step call the new script's Start. Without it, a tap sent
		// straight through SendMessage would arrive before Start.
		Time.Step(0.02f);
		return $"click {Tap(cloth)}, {Look(thread)}, {Look(toSew)} at scale {toSew.transform.localScale.x}";
	}

	public static string Sew(){
		SewPhase sew = New("Machine").AddComponent<SewPhase>();
		Off<AudioSource>(sew.gameObject);
		sew.LeftHand = New("LeftHand");
		sew.RightHand = New("RightHand");
		Off<Animator>(sew.LeftHand);
		Off<Animator>(sew.RightHand);
		sew.ToSew = GameObject.Find("ToSew");
		// No frame runs between these drags, so no Update comes in between and Time.deltaTime
		// stays at the last Step's 0.02.
		sew.gameObject.SendMessage("OnMouseDrag");
		string sewing = $"hands {sew.RightHand.GetComponent<Animator>().enabled}, sound {sew.GetComponent<AudioSource>().enabled}";
		for(int i = 0; i < 420; i++) sew.gameObject.SendMessage("OnMouseDrag");
		sew.gameObject.SendMessage("OnMouseUp");
		sew.gameObject.SendMessage("OnMouseDrag");
		return $"{sewing}, Perfect {Perfect()} at scale {sew.ToSew.transform.localScale.x:0.##}, released: hands {sew.LeftHand.GetComponent<Animator>().enabled}, sound {sew.GetComponent<AudioSource>().enabled}";
	}

	// The hooks are the phase's children; a bead that is no hook comes between them.
	public static string Necklace(){
		PhaseCount phase = New("Beads").AddComponent<PhaseCount>();
		phase.container1 = New("Threading");
		phase.container2 = Hidden("Polishing");
		NeckLaceDetect clasp = Piece("Pendant").AddComponent<NeckLaceDetect>();
		clasp.Tag = "Hook";
		clasp.Timer = 1;
		clasp.detectCount = 2;
		clasp.Y = 0.5f;
		GameObject pendant = clasp.transform.parent.gameObject;
		// Each hook is named and tagged Hook at (2, 1) under the phase. Only the first is entered
		// now; the second stays a child for later.
		Enter(clasp, Target<BoxCollider2D>("Hook", phase.gameObject));
		Target<BoxCollider2D>("Hook", phase.gameObject);
		Time.Step(0.02f);
		string snapped = $"at y {pendant.transform.position.y} sound {pendant.GetComponent<AudioSource>().enabled} dragged {pendant.GetComponent<DragItem>() != null}";
		Enter(clasp, Target<BoxCollider2D>("Bead", null));
		Play(1);
		string after = $"animated {pendant.GetComponent<Animator>().enabled} dragged {pendant.GetComponent<DragItem>() != null} kept {GameObject.Find("Pendant") != null}";
		// Find gives the first active Hook still in the scene list. That is the second hook once
		// the first has been destroyed and removed at a frame's end.
		Enter(clasp, GameObject.Find("Hook"));
		Play(1.1f);
		return $"{snapped}, then {after}, then kept {GameObject.Find("Pendant") != null}";
	}

	/// <summary>
	/// Find returns null both for an inactive object and for one removed from the scene, so False
	/// does not tell these apart.
	/// </summary>
	public static string Phase() => $"Threading {GameObject.Find("Threading") != null}, Polishing {GameObject.Find("Polishing") != null}";

	public static string Polish(){
		ShinnerDetect rag = Piece("Cloth").AddComponent<ShinnerDetect>();
		rag.Tag1 = "Ring";
		rag.Tag2 = "Gem";
		rag.sp1 = Art("shiny ring");
		rag.sp2 = Art("shiny gem");
		rag.Timer = 1;
		rag.detectCount = 2;
		GameObject ring = Target<PolygonCollider2D>("Ring", null), gem = Target<BoxCollider2D>("Gem", null);
		Enter(rag, ring);
		Play(1);
		Enter(rag, gem);
		Play(1.1f);
		return $"{Look(ring)} {ring.GetComponent<PolygonCollider2D>() != null}, {Look(gem)} {gem.GetComponent<BoxCollider2D>() != null}, cloth {GameObject.Find("Cloth") != null}";
	}

	public static string DragAndDrop(){
		GameObject item = New("Item");
		item.AddComponent<DragItem>();
		Drag(item, 3, 4);
		string followed = $"to x {item.transform.position.x}";
		// Destroy only queues the DragItem, and this Step removes it from the components. Without
		// that frame, the next drag would still move the item to x 9.
		Object.Destroy(item.GetComponent<DragItem>());
		Time.Step(0.02f);
		Drag(item, 9, 9);
		return $"{followed}, then x {item.transform.position.x}";
	}

	public static string Menu(){
		GameObject cover = New("FadingObject");
		cover.AddComponent<SpriteRenderer>();
		cover.AddComponent<Fading>();
		LevelSelector select = New("Play").AddComponent<LevelSelector>();
		select.LevelName = "Tailor";
		select.gameObject.SendMessage("OnMouseDown");
		Play(0.78f);
		string before = Application.loadedLevelName;
		Play(0.04f);
		// LoadLevel has cleared the scene, but cover still holds its renderer, so its alpha can be
		// read after the level changed.
		return $"alpha {cover.GetComponent<SpriteRenderer>().color.a:0.##}, {before} at 0.78 s, {Application.loadedLevelName} at 0.82 s";
	}

	static GameObject New(string name, float x = 0, float y = 0, GameObject parent = null){
		GameObject g = new GameObject(name);
		// The position is set before the parent, and setting a parent moves nothing here, so x and
		// y are world coordinates. Later moves of the parent shift this object by the same offset.
		g.transform.position = new(x, y);
		g.transform.parent = parent?.transform;
		return g;
	}

	static GameObject Hidden(string name){
		GameObject g = New(name);
		// Find and Time.Step skip an inactive object and all of its children, but SendMessage
		// still reaches its scripts.
		g.SetActive(false);
		return g;
	}

	static T Off<T>(GameObject g) where T : Behaviour, new(){
		T behaviour = g.AddComponent<T>();
		behaviour.enabled = false;
		return behaviour;
	}

	// A draggable piece that animates with its sound, and its child that meets the targets.
	static GameObject Piece(string name){
		GameObject piece = New(name, 0, -3);
		piece.AddComponent<DragItem>();
		Off<Animator>(piece);
		Off<AudioSource>(piece);
		// The returned tip is a child at the same (0, -3), so a trigger script added to it reaches
		// the draggable piece through transform.parent.
		return New(name + "Tip", 0, -3, piece);
	}

	static GameObject Target<T>(string tag, GameObject parent) where T : Collider2D, new(){
		GameObject target = New(tag, 2, 1, parent);
		target.tag = tag;
		target.AddComponent<SpriteRenderer>();
		target.AddComponent<T>();
		return target;
	}

	static void Play(float seconds){
		// The 0.5 margin rounds the frame count. Play(1.9f) tests against about 94.5, giving 95
		// frames even if 1.9 × 50 lands slightly under or over 95; Play(0.04f) gives 2.
		for(int i = 0; i < seconds * 50 - 0.5f; i++) Time.Step(0.02f);
	}

	static void Drag(GameObject g, float x, float y){
		// ScreenToWorldPoint returns its input unchanged here, so x and y are the exact world
		// point a DragItem moves to.
		Input.mousePosition = new Vector3(x, y);
		g.SendMessage("OnMouseDrag");
	}

	static void Enter(Component trigger, GameObject other) => trigger.gameObject.SendMessage("OnTriggerEnter2D", other.GetComponent<Collider2D>());

	// What the physics reports while an item is held in a trigger: enter, a stay each step, then exit.
	public static void Hold(Component trigger, GameObject item, int steps){
		Enter(trigger, item);
		for(int i = 0; i < steps; i++){
			Time.Step(0.02f);
			trigger.gameObject.SendMessage("OnTriggerStay2D", item.GetComponent<Collider2D>());
		}
		trigger.gameObject.SendMessage("OnTriggerExit2D", item.GetComponent<Collider2D>());
	}

	static bool Tap(Component button){
		AudioSource click = GameObject.Find("ClickButtonSound").GetComponent<AudioSource>();
		// isPlaying never turns false by itself here, so it is cleared first to learn whether this
		// tap played the sound.
		click.isPlaying = false;
		button.gameObject.SendMessage("OnMouseDown");
		return click.isPlaying;
	}

	public static string Look(GameObject g) => g.GetComponent<SpriteRenderer>().sprite?.name;
	/// <summary>
	/// Object.Instantiate names a clone after its original plus (Clone), so this finds an active
	/// clone of an object named Perfect.
	/// </summary>
	static bool Perfect() => GameObject.Find("Perfect(Clone)") != null;
	static Sprite Art(string name) => new Sprite{ name = name };
}
