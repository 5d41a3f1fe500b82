// A plain stand-in of the Unity engine, not the engine: the members the game's scripts call, with no
// rendering, physics, sound or input. A host sends input with SendMessage and plays frames with Time.Step.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI { }

namespace UnityEngine {

public class Object {
	internal static List<Object> destroyed = new();
	public virtual string name { get; set; }

	public static void Destroy(Object obj){
		if(obj != null) destroyed.Add(obj);
	}

	/// <summary>
	/// The clone here is a blank GameObject without the original's components; Unity's Instantiate
	/// copies them.
	/// </summary>
	public static Object Instantiate(Object original) => new GameObject(original.name + "(Clone)");
}

public class GameObject : Object {
	internal static List<GameObject> scene = new();
	internal List<Component> components = new();
	public string tag = "Untagged";
	public bool activeSelf { get; private set; } = true;
	public Transform transform;

	public GameObject(string name){
		this.name = name;
		transform = AddComponent<Transform>();
		scene.Add(this);
	}

	internal bool active => activeSelf && (transform.parent == null || transform.parent.gameObject.active);

	internal void Leave(){
		scene.Remove(this);
		foreach(Transform child in transform.children) child.gameObject.Leave();
	}

	public void SetActive(bool value) => activeSelf = value;
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	public static GameObject Find(string name) => scene.FirstOrDefault(g => g.name == name && g.active);

	public T AddComponent<T>() where T : Component, new(){
		T component = new T{ gameObject = this };
		components.Add(component);
		return component;
	}

	public void SendMessage(string methodName, object value = null){
		foreach(MonoBehaviour script in components.OfType<MonoBehaviour>().ToList()) script.Call(methodName, value);
	}
}

public class Component : Object {
	public GameObject gameObject { get; internal set; }
	public Transform transform => gameObject.transform;
	public string tag => gameObject.tag;
	public override string name { get => gameObject.name; set => gameObject.name = value; }
	public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component {
	Vector3 pos;
	Transform parentTransform;
	internal List<Transform> children = new();
	public Vector3 localScale = new(1, 1, 1);
	public int childCount => children.Count;

	public Vector3 position {
		get => pos;
		set {
			foreach(Transform child in children) child.position = new(child.pos.x + value.x - pos.x, child.pos.y + value.y - pos.y, child.pos.z + value.z - pos.z);
			pos = value;
		}
	}

	public Transform parent {
		get => parentTransform;
		set {
			parentTransform?.children.Remove(this);
			parentTransform = value;
			value?.children.Add(this);
		}
	}
}

public class Behaviour : Component {
	public bool enabled = true;
}

public class MonoBehaviour : Behaviour {
	internal bool started;
	internal List<(IEnumerator routine, float until)> routines = new();

	public void StartCoroutine(IEnumerator routine){
		// A yield of anything but WaitForSeconds throws here; Unity takes null as a one-frame
		// wait.
		if(routine.MoveNext()) routines.Add((routine, Time.time + ((WaitForSeconds)routine.Current).seconds));
	}

	public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Call(methodName, null));

	internal object Call(string methodName, object value){
		MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		return method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[]{ value }, null);
	}
}

public class WaitForSeconds {
	internal float seconds;
	public WaitForSeconds(float seconds) => this.seconds = seconds;
}

public struct Vector2 {
	public float x, y;
	public Vector2(float x, float y) => (this.x, this.y) = (x, y);
	public static implicit operator Vector3(Vector2 v) => new(v.x, v.y);
}

public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z = 0) => (this.x, this.y, this.z) = (x, y, z);
}

public struct Color {
	public float r, g, b, a;
	public Color(float r, float g, float b, float a) => (this.r, this.g, this.b, this.a) = (r, g, b, a);
}

public class Sprite : Object { }
public class Animator : Behaviour { }
public class Collider2D : Behaviour { }
public class BoxCollider2D : Collider2D { }
public class PolygonCollider2D : Collider2D { }

public class SpriteRenderer : Component {
	public Sprite sprite;
	public Color color = new(1, 1, 1, 1);
}

public class AudioSource : Behaviour {
	public bool isPlaying;
	/// <summary>
	/// Nothing sets isPlaying back to false here; in Unity it turns false when the clip ends.
	/// </summary>
	public void Play() => isPlaying = true;
}

public static class Mathf {
	public static float Clamp01(float value) => System.Math.Clamp(value, 0f, 1f);
}

public static class Resources {
	// A blank placeholder: the game's prefabs are not here.
	public static Object Load(string path){
		// Every path gives an object here; Unity returns null when no asset is at the path.
		GameObject prefab = new(path);
		GameObject.scene.Remove(prefab);
		return prefab;
	}
}

public static class Application {
	public static string loadedLevelName;

	// No scenes are here: the host builds the next one.
	public static void LoadLevel(string name){
		GameObject.scene.Clear();
		Object.destroyed.Clear();
		loadedLevelName = name;
	}
}

public static class Input {
	public static Vector3 mousePosition;
}

public class Camera {
	public static Camera main = new();
	/// <summary>
	/// Returns the point unchanged; Unity applies the camera's transform and projection.
	/// </summary>
	public Vector3 ScreenToWorldPoint(Vector3 position) => position;
}

public static class Time {
	public static float time, deltaTime;

	// Not the engine's own: one frame.
	public static void Step(float seconds){
		deltaTime = seconds;
		time += seconds;
		List<MonoBehaviour> live = Scripts().Where(s => s.enabled && s.gameObject.active).ToList();
		foreach(MonoBehaviour script in live.Where(s => !s.started)){
			script.started = true;
			script.Call("Start", null);
		}
		// FixedUpdate runs once per Step here; Unity runs it on its fixed timestep, any number of
		// times a frame.
		foreach(MonoBehaviour script in live) script.Call("FixedUpdate", null);
		foreach(MonoBehaviour script in live) script.Call("Update", null);
		foreach(MonoBehaviour script in Scripts()){
			// The margin keeps float sums of frame times from passing a wait by one frame.
			foreach(var waiting in script.routines.Where(r => time + 0.0001f >= r.until).ToList()){
				script.routines.Remove(waiting);
				script.StartCoroutine(waiting.routine);
			}
		}
		foreach(Object obj in Object.destroyed){
			if(obj is GameObject g){
				g.transform.parent = null;
				g.Leave();
			}else if(obj is Component c){
				c.gameObject.components.Remove(c);
			}
		}
		Object.destroyed.Clear();
	}

	static List<MonoBehaviour> Scripts() => GameObject.scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
}
}
