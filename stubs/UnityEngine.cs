// Stand-in for the Unity engine: the members that the scripts, the example and the tests call, and in Engine
// the engine's own part: frames (Start, Update, Invoke in scaled time) and messages sent by name.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString () { return $"({x}, {y}, {z})"; }
	}

	public struct Quaternion { }

	public class Transform
	{
		public Vector3 position;
		public Quaternion rotation;
		/// <summary>
		/// Adds the offsets straight to the position, while Unity's Translate without a Space
		/// argument moves along the object's own rotated axes.
		/// </summary>
		public void Translate (float x, float y, float z) { position = new Vector3 (position.x + x, position.y + y, position.z + z); }
	}

	public class GameObject
	{
		public string name, tag = "Untagged";
		/// <summary>
		/// Here this is a settable field; in Unity activeSelf is read-only and only SetActive
		/// changes it.
		/// </summary>
		public bool activeSelf = true;
		public Transform transform = new Transform ();
		internal List<Component> components = new List<Component> ();
		public GameObject (string name) { this.name = name; Engine.scene.Add (this); }
		public void SetActive (bool value) { activeSelf = value; }
		public T AddComponent<T> () where T : Component, new ()
		{
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}
		/// <summary>
		/// Calls the method even on an inactive object and silently skips components that lack it.
		/// Unity sends no messages to inactive objects and by default logs an error when nothing
		/// receives one.
		/// </summary>
		public void SendMessage (string methodName, object value = null)
		{
			foreach (var component in components.ToArray ()) Engine.Call (component, methodName, value);
		}
	}

	public class Component
	{
		public GameObject gameObject;
		internal bool started;
		public Transform transform { get { return gameObject.transform; } }

		// Copies the object with its scripts; their fields that pointed at the original point at the copy.
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation)
		{
			var copy = new GameObject (original.name + "(Clone)") { tag = original.tag, activeSelf = original.activeSelf };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var component in original.components) {
				var clone = (Component)component.MemberwiseClone ();
				clone.started = false;
				copy.components.Add (clone);
				foreach (var field in clone.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (field.GetValue (clone) == original)
						field.SetValue (clone, copy);
			}
			return copy;
		}
	}

	public class MonoBehaviour : Component
	{
		public void Invoke (string methodName, float time) { Engine.invokes.Add ((Time.time + time, this, methodName)); }
	}

	public class Collider : Component { }

	public class Collision
	{
		public GameObject gameObject;
	}

	public static class Time
	{
		public static float deltaTime, time, timeScale = 1;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, float> values = new Dictionary<string, float> ();
		public static void SetFloat (string key, float value) { values[key] = value; }
		public static float GetFloat (string key) { return values.GetValueOrDefault (key); }
	}

	public static class Application
	{
		public static string loadedLevelName = "";
		// Builds the named scene's objects; the example sets it, as the engine would load a scene file.
		public static System.Action<string> sceneBuilder;
		public static void LoadLevel (string name)
		{
			loadedLevelName = name;
			Engine.scene.Clear ();
			Engine.invokes.Clear ();
			sceneBuilder?.Invoke (name);
		}
		public static void OpenURL (string url) { System.Console.WriteLine ("OpenURL: " + url); }
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public static class Engine
	{
		public static List<GameObject> scene = new List<GameObject> ();
		internal static List<(float due, MonoBehaviour target, string methodName)> invokes = new List<(float, MonoBehaviour, string)> ();

		// One frame of the given length: Start before a script's first Update, then the Invoke calls now due.
		public static void Frame (float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (var gameObject in scene.ToArray ())
				foreach (var component in gameObject.components.ToArray ())
					if (gameObject.activeSelf && scene.Contains (gameObject)) {
						if (!component.started) {
							component.started = true;
							Call (component, "Start", null);
						}
						Call (component, "Update", null);
					}
			foreach (var call in invokes.Where (call => call.due <= Time.time).ToList ())
				if (invokes.Remove (call)) Call (call.target, call.methodName, null);
		}

		internal static void Call (object target, string methodName, object value)
		{
			var method = target.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke (target, method.GetParameters ().Length == 0 ? null : new[] { value });
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager { }
}
