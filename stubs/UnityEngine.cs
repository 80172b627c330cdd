// A plain stand-in for the Unity engine, which is not rebuilt: only what src/ and example/ call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public static Vector3 zero;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static Vector3 ClampMagnitude (Vector3 v, float maxLength) {
			float length = (float)Math.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z);
			return length > maxLength ? v * (maxLength / length) : v;
		}

		public override string ToString () { return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	// Nothing is drawn, so no rotation is kept.
	public struct Quaternion {
		public static Quaternion Euler (float x, float y, float z) { return new Quaternion(); }
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float w, float h) { this.x = x; this.y = y; width = w; height = h; }

		public bool Contains (Vector3 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
	}

	public class Texture { }
	public class GUIStyle { }

	public static class Screen {
		public static int width = 1280, height = 720;
	}

	public static class Time {
		public static float timeScale = 1, deltaTime, time;
	}

	public static class Random {
		static System.Random random = new System.Random();

		public static float Range (float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine(message); }
	}

	public static class GUI {
		// The click that the host hands this GUI pass.
		public static Vector3? click;

		/// <summary>
		/// True only when the click the host set lies inside the rect, and text and style are
		/// ignored; Unity's returns true when the user clicks the button.
		/// </summary>
		public static bool Button (Rect position, string text, GUIStyle style) { return click.HasValue && position.Contains(click.Value); }

		/// <summary>
		/// Only logs "Label drawn" and ignores text, position and style, where Unity draws the
		/// text.
		/// </summary>
		public static void Label (Rect position, string text, GUIStyle style) { Console.WriteLine("Label drawn"); }
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		/// <summary>
		/// Values live only in this process's memory, unlike Unity, which keeps them between runs.
		/// </summary>
		public static int GetInt (string key, int defaultValue) { return ints.GetValueOrDefault(key, defaultValue); }

		public static void SetInt (string key, int value) { ints[key] = value; }
	}

	public class WWW {
		public static string EscapeURL (string s) { return Uri.EscapeDataString(s); }
	}

	public static class Application {
		public static string loadedLevelName = "Game";

		// Unloads the scene and its invokes; statics survive.
		public static void LoadLevel (string name) {
			Console.WriteLine("LoadLevel " + name);
			loadedLevelName = name;
			GameObject.scene.Clear();
			MonoBehaviour.invokes.Clear();
		}

		public static void OpenURL (string url) { Console.WriteLine("OpenURL " + url); }
	}

	public static class Social {
		public static void ShowLeaderboardUI () { Console.WriteLine("ShowLeaderboardUI"); }
	}

	public class Object {
		public string name;

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject source = (GameObject)original, clone = new GameObject(source.name + "(Clone)") { tag = source.tag };
			clone.transform = new Transform { position = position, localScale = source.transform.localScale };
			foreach (Component component in source.components) {
				Component copy = (Component)component.MemberwiseClone();
				copy.gameObject = clone;
				clone.components.Add(copy);
			}
			Console.WriteLine("Instantiate " + clone.name + " at " + position);
			return clone;
		}

		public static void Destroy (Object obj) {
			// Removes the object at once, where Unity defers destruction to the end of the frame.
			GameObject.scene.Remove(obj as GameObject);
			Console.WriteLine("Destroy " + obj.name);
		}
	}

	public class GameObject : Object {
		// The loaded scene.
		public static List<GameObject> scene = new List<GameObject>();
		public string tag;
		public Transform transform = new Transform();
		public List<Component> components = new List<Component>();

		public GameObject (string name) { this.name = name; scene.Add(this); }

		public static GameObject FindGameObjectWithTag (string tag) { return scene.Find(g => g.tag == tag); }

		public Component AddComponent (string className) {
			Component component = (Component)Activator.CreateInstance(Type.GetType(className));
			component.gameObject = this;
			components.Add(component);
			Console.WriteLine("AddComponent " + className + " to " + name);
			return component;
		}

		public void SendMessage (string methodName, object value = null) {
			foreach (Component component in components.ToArray()) {
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				// When no component has the method, nothing happens, where Unity's default
				// SendMessage logs an error.
				if (method != null) method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Transform {
		public Vector3 position, localScale = new Vector3(1, 1, 1);
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public AudioSource audio { get { return new AudioSource { gameObject = gameObject }; } }
	}

	public class Collider2D : Component { }

	public class AudioSource : Component {
		public void Play () { Console.WriteLine(gameObject.name + " audio played"); }
	}

	public class Invocation { public MonoBehaviour target; public string method; public float next, rate; }

	public class MonoBehaviour : Component {
		// Pending InvokeRepeating calls, fired by the host when due.
		public static List<Invocation> invokes = new List<Invocation>();

		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			invokes.Add(new Invocation { target = this, method = methodName, next = Time.time + time, rate = repeatRate });
		}
	}
}
