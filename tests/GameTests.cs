/*
 * Checks each job's result string in a fresh scene. xUnit builds a new instance per fact, so the
 * constructor reloads a level named Test each time and nothing carries over. A fact whose job
 * needs objects from another job runs that job first.
 */
using UnityEngine;
using Xunit;
using static Scenes;

public class GameTests {
	public GameTests() => Scene("Test");

	[Fact]
	public void ItemsSlideIn() => Assert.Equal("cap at x -4, Hand True", SlideIn());

	[Fact]
	public void ScannerScansThreeItems() => Assert.Equal("Hand True, meter three, beep True, scanner at x 5, Home True", Scan());

	[Fact]
	public void ScannerWantsAHundredStepsOnABuyItem(){
		// Neither two 100-frame holds on a buy item nor a 101-frame hold on an untagged item may
		// set a meter sprite; Scan holds each buy item 101 frames.
		ScannerDetect scan = Scanner();
		Hold(scan, scan.nextObj[0], 100);
		Hold(scan, scan.nextObj[0], 100);
		scan.nextObj[1].tag = "Untagged";
		Hold(scan, scan.nextObj[1], 101);
		Assert.Null(Look(scan.Meter));
	}

	[Fact]
	public void BagTakesThreeItems(){
		SlideIn();
		Assert.Equal("shoes at (5, 0.7), Next True", Bag());
	}

	[Fact]
	public void NextLoadsTheCashCounter(){
		// NextLevel messages the Next object that Bag makes, and Bag finds the shoes that SlideIn
		// makes.
		SlideIn();
		Bag();
		Assert.Equal("Cash Counter", NextLevel());
	}

	[Fact]
	public void NotesPayIntoTheirOwnSlots() => Assert.Equal("notes 2, then 0, Home True, printing True then False", Pay());

	/// <summary>
	/// Test is the level the constructor loaded, still current at 0.78 s.
	/// </summary>
	[Fact]
	public void MenuFadesThenLoads() => Assert.Equal("alpha 1, Test at 0.78 s, Tailor at 0.82 s", Menu());

	[Fact]
	public void ChangerSetsTheSprite() => Assert.Equal("click True, red dress", Change());

	[Fact]
	public void ContainerOneOpensOnce() => Assert.Equal("click True, shown True True, then click False", Open());

	[Fact]
	public void PickingShowsOneOfThree() => Assert.Equal("click True: True False False, click True: False False True", Pick());

	[Fact]
	public void ClothSetsThreadAndToSew() => Assert.Equal("click True, blue thread, blue cloth at scale 0", Cloth());

	[Fact]
	public void SewingStopsAtScaleFour(){
		// Cloth makes the ToSew object that Sew finds.
		Cloth();
		Assert.Equal("hands True, sound True, Perfect True at scale 4.01, released: hands False, sound False", Sew());
	}

	[Fact]
	public void NecklaceSnapsThenGoesAfterTheLastHook() => Assert.Equal("at y 0.5 sound True dragged False, then animated False dragged True kept True, then kept False", Necklace());

	[Fact]
	public void PhaseSwapsWhenEmpty(){
		// Phase reads the Threading and Polishing objects that Necklace builds.
		Necklace();
		Assert.Equal("Threading False, Polishing True", Phase());
	}

	[Fact]
	public void PolishGivesEachTagItsOwn() => Assert.Equal("shiny ring False, shiny gem False, cloth False", Polish());

	[Fact]
	public void DragFollowsUntilRemoved() => Assert.Equal("to x 3, then x 3", DragAndDrop());
}
