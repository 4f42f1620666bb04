// Stand-in for the Unity engine: what src/Assets and the example call; screen and sound are printed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector2 {
	public float x, y;
	public Vector2(float x, float y) { this.x = x; this.y = y; }
}
public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public static Vector3 zero;
}
public struct Rect {
	public float x, y;
	/// <summary>
	/// This stub drops width and height, unlike Unity's `Rect`, which keeps them.
	/// </summary>
	public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; }
}
public struct Color { public float a; }
public static class Mathf { public static int CeilToInt(float f) => (int)Math.Ceiling(f); }
public static class Screen { public static int width = 1024, height = 768; }
public static class Time { public static float time, deltaTime; }
public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public class Object {
	public string name;
	/// <summary>
	/// This stub removes only a `GameObject`, at once. Unity also destroys components and delays
	/// the removal until the end of the frame.
	/// </summary>
	public static void Destroy(Object obj) => GameObject.scene.Remove(obj as GameObject);
}
public class Texture : Object {}
public class AudioClip : Object {}
public class Material { public Color color; }

public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public Renderer renderer => gameObject.GetComponent<Renderer>();
	public AudioSource audio => gameObject.GetComponent<AudioSource>();
	public Component GetComponent(Type type) => gameObject.GetComponent(type);
}
public class Transform : Component {
	public Vector3 position, localPosition;
	public Transform parent;
}
public class Renderer : Component { public Material material = new(); }
public class AudioSource : Component {
	public void PlayOneShot(AudioClip clip) => Console.WriteLine("PlayOneShot " + clip.name);
}
public class Behaviour : Component { public bool enabled = true; }
public class GUIElement : Behaviour {}
public class GUITexture : GUIElement {}
public class GUIText : GUIElement {}

public class GameObject : Object {
	public static List<GameObject> scene = new();
	public bool active = true;
	public Transform transform;
	List<Component> components = new();

	public GameObject(string name) {
		this.name = name;
		transform = new Transform { gameObject = this };
		scene.Add(this);
	}
	public T AddComponent<T>() where T : Component, new() {
		T component = new T { gameObject = this };
		components.Add(component);
		return component;
	}
	public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
	public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
	public static GameObject Find(string name) => scene.Find(o => o.active && o.name == name);
	/// <summary>
	/// A method that no script has is skipped silently here. Unity's `SendMessage` logs an error by
	/// default.
	/// </summary>
	public void SendMessage(string method) {
		foreach (MonoBehaviour script in components.OfType<MonoBehaviour>())
			script.Call(method);
	}
	internal static T[] Live<T>() => scene.Where(o => o.active).SelectMany(o => o.components.OfType<T>()).ToArray();
}

public class WaitForSeconds {
	public float seconds;
	public WaitForSeconds(float seconds) { this.seconds = seconds; }
}

public class MonoBehaviour : Behaviour {
	bool started;
	Dictionary<IEnumerator, float> waiting = new();

	public static void print(object message) => Debug.Log(message);
	public void StartCoroutine(IEnumerator routine) {
		if (routine.MoveNext())
			waiting[routine] = Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0);
	}
	internal void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);

	// the host's frame
	public static void Frame(float deltaTime) {
		Time.deltaTime = deltaTime;
		Time.time += deltaTime;
		foreach (MonoBehaviour script in GameObject.Live<MonoBehaviour>()) {
			if (!script.started) {
				script.started = true;
				script.Call("Awake");
				script.Call("Start");
			}
			foreach (var wait in script.waiting.Where(wait => wait.Value <= Time.time).ToArray()) {
				script.waiting.Remove(wait.Key);
				script.StartCoroutine(wait.Key);
			}
		}
		foreach (MonoBehaviour script in GameObject.Live<MonoBehaviour>())
			script.Call("OnGUI");
		foreach (GUIElement element in GameObject.Live<GUIElement>())
			if (element.enabled)
				Console.WriteLine("Shows " + element.gameObject.name);
	}
}

public static class Application {
	/// <summary>
	/// This stub only clears the scene and builds nothing. Unity loads the named scene.
	/// </summary>
	public static void LoadLevel(string name) {
		Console.WriteLine("LoadLevel " + name);
		GameObject.scene.Clear();
	}
}

public static class GUI {
	static Rect group;

	public static void BeginGroup(Rect position) { group = position; }
	public static void EndGroup() { group = new(); }
	public static void Box(Rect position, string text) => Show("Box", position, text);
	public static void Label(Rect position, string text) => Show("Label", position, text);
	/// <summary>
	/// This stub always returns false, as if never clicked. Unity returns true on a click.
	/// </summary>
	public static bool Button(Rect position, Texture image) {
		Show("Button", position, image.name);
		return false;
	}
	static void Show(string kind, Rect position, string text) => Console.WriteLine($"{kind} {group.x + position.x},{group.y + position.y} {text}");
}
