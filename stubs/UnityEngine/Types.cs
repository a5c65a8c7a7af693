// Stand-in for Unity's values, components and services: a body only holds its velocity; the rest is logged.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public record struct Vector2 (float x, float y) { public static implicit operator Vector3 (Vector2 v) => new Vector3 (v.x, v.y, 0); }

	public record struct Vector3 (float x, float y, float z);

	public struct Quaternion { public static Quaternion identity; }

	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public bool isKinematic;
	}

	public class Collider2D : Component { }

	public class Collision2D { }

	public class AudioSource : Component { public void Play () => Debug.Log (gameObject.name + ": sound plays"); }

	public class TextMesh : Component { public string text; }

	public enum TouchPhase { Began }

	public struct Touch { public TouchPhase phase; }

	public static class Input {
		public static int touchCount;
		/// <summary>
		/// Any index gives a Began touch, even with no touches, unlike Unity, which throws for an
		/// index beyond touchCount.
		/// </summary>
		public static Touch GetTouch (int index) => new Touch { phase = TouchPhase.Began };
	}

	public static class Debug { public static void Log (object message) => Console.WriteLine (message); }

	public static class Random { public static float Range (float min, float max) => min + (float)System.Random.Shared.NextDouble () * (max - min); }

	/// <summary>
	/// Kept in memory only, so values are gone when the process ends, unlike Unity's, which persist
	/// between runs.
	/// </summary>
	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int> ();
		public static int GetInt (string key, int defaultValue) => ints.GetValueOrDefault (key, defaultValue);
		public static void SetInt (string key, int value) => ints[key] = value;
	}

	public static class Application { public static void OpenURL (string url) => Debug.Log ("OpenURL " + url); }

	public class AndroidJavaObject : IDisposable {
		public AndroidJavaObject (string className, params object[] args) => Debug.Log ("new " + className + "(" + string.Join (", ", args) + ")");
		public void Dispose () {}
	}
}

namespace UnityEngine.UI {
	public class Text : Component { public string text; }
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action> ();

		// Runs a frame, so every script's Start has run.
		public static void LoadScene (string sceneName) {
			Engine.objects.Clear ();
			Engine.invokes.Clear ();
			scenes[sceneName] ();
			Engine.Frame (0);
		}
	}
}
