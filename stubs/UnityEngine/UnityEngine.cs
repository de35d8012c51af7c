// A plain stand-in for Unity: only what the game's scripts and its host call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object {
	public string name;

	public override string ToString () {
		return name;
	}
	/// <summary>
	/// Removes a GameObject from the scene at once, unlike Unity, which defers destruction to the
	/// end of the frame and also accepts components, which this cast rejects.
	/// </summary>
	public static void Destroy (Object obj) {
		GameObject.scene.Remove((GameObject)obj);
	}
	/// <summary>
	/// The rotation is ignored and the new GameObject itself is returned, whereas Unity returns a
	/// copy of the same type as original.
	/// </summary>
	public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
		GameObject from = ((Component)original).gameObject, copy = new GameObject(from.name + "(Clone)");
		copy.components = from.components.Select(c => (Component)c.MemberwiseClone()).ToList();
		copy.components.ForEach(c => c.gameObject = copy);
		copy.transform.position = position;
		return copy;
	}
}

public class GameObject : Object {
	public static List<GameObject> scene = new List<GameObject>();
	internal List<Component> components = new List<Component>();
	internal List<Coroutine> routines = new List<Coroutine>();
	internal bool started;

	public GameObject (string name) {
		this.name = name;
		AddComponent<Transform>();
		scene.Add(this);
	}
	public Transform transform { get { return GetComponent<Transform>(); } }
	public Renderer renderer { get { return GetComponent<Renderer>(); } }

	public T AddComponent<T> () where T : Component, new() {
		T component = new T { gameObject = this };
		components.Add(component);
		return component;
	}
	public T GetComponent<T> () where T : Component {
		return components.OfType<T>().FirstOrDefault();
	}
	public void SendMessage (string methodName, object value = null) {
		foreach (Component component in components) {
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) {
				method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}
}

public class Component : Object {
	public GameObject gameObject { get; internal set; }

	public Transform transform { get { return gameObject.transform; } }
	public Renderer renderer { get { return gameObject.renderer; } }
	public GUIText guiText { get { return gameObject.GetComponent<GUIText>(); } }
}

public class Coroutine {
	internal IEnumerator routine;
	internal bool done;

	internal void Step () {
		// Any yielded value except an unfinished Coroutine resumes on the next frame, so waits
		// such as WaitForSeconds are not honored here as they are in Unity.
		if (!(routine.Current is Coroutine other && !other.done)) {
			done = !routine.MoveNext();
		}
	}
}

public class MonoBehaviour : Component {
	public Coroutine StartCoroutine (IEnumerator routine) {
		Coroutine coroutine = new Coroutine { routine = routine };
		gameObject.routines.Add(coroutine);
		coroutine.Step();
		return coroutine;
	}
}

// Not Unity's: what a host calls.
public static class Engine {
	public static void Reset () {
		GameObject.scene.Clear();
		Time.time = 0;
		Application.level = null;
		Application.quit = false;
	}
	public static void Frame (string[] input) {
		Input.keys = input;
		Coroutine[] running = GameObject.scene.SelectMany(o => o.routines).ToArray();
		foreach (GameObject o in GameObject.scene.ToArray()) {
			if (!o.started) {
				o.started = true;
				o.SendMessage("Start");
			}
			o.SendMessage("Update");
		}
		foreach (Coroutine coroutine in running) {
			coroutine.Step();
		}
		Time.time += Time.deltaTime;
	}
}

public class Transform : Component {
	public Vector3 position;
	public Vector3 localScale = new Vector3(1, 1, 1);
}

public class Material : Object {
	public Texture mainTexture;
	public Shader shader;
	public Color color = Color.white;
	public Dictionary<string, Color> colors = new Dictionary<string, Color>();

	public void SetColor (string name, Color color) {
		colors[name] = color;
	}
}

public class Renderer : Component {
	public Material material = new Material();
}

public class Font : Object {
	public Material material = new Material();
}

public class GUIText : Component {
	public Font font = new Font();
}

// No sound: the clip last played is kept.
public class AudioSource : Component {
	public AudioClip played;
	public bool isPlaying;

	public void PlayOneShot (AudioClip clip) {
		played = clip;
	}
	public void Stop () { }
}

public class Collider : Component { }
public class Texture : Object { }
public class Shader : Object { }
public class AudioClip : Object { }

public record struct Vector3 (float x, float y, float z);

public struct Quaternion {
	public static Quaternion identity;
}

public record struct Color (float r, float g, float b, float a) {
	public static Color white = new Color(1, 1, 1, 1), black = new Color(0, 0, 0, 1);

	public static Color Lerp (Color a, Color b, float t) {
		return new Color(Mathf.Lerp(a.r, b.r, t), Mathf.Lerp(a.g, b.g, t), Mathf.Lerp(a.b, b.b, t), Mathf.Lerp(a.a, b.a, t));
	}
}

public static class Mathf {
	public static float Lerp (float a, float b, float t) {
		return a + (b - a) * Math.Clamp(t, 0, 1);
	}
}

public struct RaycastHit {
	public Collider collider;
}

public static class Physics {
	/// <summary>
	/// Direction, maxDistance and layerMask are ignored: unlike Unity's swept sphere, this returns
	/// every collider whose object's position lies within radius of origin.
	/// </summary>
	public static RaycastHit[] SphereCastAll (Vector3 origin, float radius, Vector3 direction, float maxDistance, int layerMask) {
		return GameObject.scene.Select(o => o.GetComponent<Collider>()).Where(c => c != null && Distance(c.transform.position, origin) <= radius).Select(c => new RaycastHit { collider = c }).ToArray();
	}
	static float Distance (Vector3 a, Vector3 b) {
		return System.Numerics.Vector3.Distance(new(a.x, a.y, a.z), new(b.x, b.y, b.z));
	}
}

public static class Time {
	public static float time, deltaTime;
}

public static class Random {
	public static int Range (int min, int max) {
		return System.Random.Shared.Next(min, max);
	}
}

public static class Debug {
	public static void Log (object message) {
		Console.WriteLine(message);
	}
}

public enum KeyCode { Escape }

public static class Input {
	internal static string[] keys;

	public static bool GetKeyDown (string name) {
		return keys.Contains(name);
	}
	public static bool GetKeyDown (KeyCode key) {
		return GetKeyDown(key.ToString().ToLower());
	}
	public static bool GetKeyUp (string name) {
		return keys.Contains("-" + name);
	}
	public static bool GetMouseButtonDown (int button) {
		return keys.Contains("mouse" + button);
	}
}

// No scenes: the level asked for is kept.
public static class Application {
	public static string level;
	public static bool quit;

	public static void LoadLevel (int index) {
		LoadLevel("" + index);
	}
	public static void LoadLevel (string name) {
		level = name;
	}
	public static void Quit () {
		quit = true;
	}
}
