// Stand-in for the Unity engine: runs one scene's scripts frame by frame; no drawing, no physics.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using static System.Reflection.BindingFlags;

namespace UnityEngine {

	public class Object {

		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object {
			GameObject from = original as GameObject ?? (original as Component).gameObject;
			GameObject copy = new GameObject (from.name + "(Clone)") { tag = from.tag };
			copy.components = from.components.Select (c => (Component)c.MemberwiseClone ()).ToList ();
			copy.components.ForEach (c => c.gameObject = copy);
			copy.transform.position = position;
			return (T)(original is GameObject ? copy : (Object)copy.components[from.components.IndexOf (original as Component)]);
		}

		/// <summary>
		/// Removes a GameObject from the scene at once and does nothing for a component, unlike
		/// Unity, which destroys components too and waits until the end of the current frame.
		/// </summary>
		public static void Destroy (Object obj) => Engine.objects.Remove (obj as GameObject);

		public static T FindObjectOfType<T> () where T : Component {
			return Engine.objects.Select (o => o.GetComponent<T> ()).FirstOrDefault (c => c != null);
		}
	}

	public class GameObject : Object {
		public string name, tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			Engine.objects.Add (this);
			AddComponent<Transform> ();
		}

		public Transform transform => GetComponent<Transform> ();

		public static GameObject Find (string name) => Engine.objects.Find (o => o.name == name && o.activeSelf);

		public T GetComponent<T> () where T : Component => components.OfType<T> ().FirstOrDefault ();

		public T AddComponent<T> () where T : Component, new () {
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public void SetActive (bool value) => activeSelf = value;

		/// <summary>
		/// A message no script has is skipped silently; Unity by default logs an error when none
		/// receives it.
		/// </summary>
		public void SendMessage (string methodName, object value) {
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour> ()) Engine.Call (script, methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();
	}

	public class Transform : Component { public Vector3 position, localScale; }

	public class MonoBehaviour : Component {
		/// <summary>
		/// A plain field: switching it calls no OnEnable or OnDisable, unlike Unity's enabled
		/// property.
		/// </summary>
		public bool enabled = true;

		public void Invoke (string methodName, float time) => InvokeRepeating (methodName, time, -1);

		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			Engine.invokes.Add (new Engine.Invocation { target = this, method = methodName, due = Engine.time + time, every = repeatRate });
		}

		public void CancelInvoke (string methodName) => Engine.invokes.RemoveAll (i => i.target == this && i.method == methodName);
	}

	public static class Engine {
		public static List<GameObject> objects = new List<GameObject> ();
		internal static List<Invocation> invokes = new List<Invocation> ();
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour> ();
		internal static float time;

		internal class Invocation { public MonoBehaviour target; public string method; public float due, every; }

		public static void Frame (float deltaTime) {
			time += deltaTime;
			List<MonoBehaviour> scripts = objects.Where (o => o.activeSelf).SelectMany (o => o.components.OfType<MonoBehaviour> ()).Where (s => s.enabled).ToList ();
			// Start once, before a script's first Update.
			foreach (MonoBehaviour script in scripts.Where (started.Add)) Call (script, "Start", null);
			foreach (MonoBehaviour script in scripts) Call (script, "Update", null);
			foreach (Invocation invocation in invokes.Where (i => i.due <= time).ToList ()) {
				if (invocation.every < 0) invokes.Remove (invocation);
				else invocation.due += invocation.every;
				Call (invocation.target, invocation.method, null);
			}
			Input.touchCount = 0;
		}

		// By name, private ones too, as Unity calls a script's messages.
		internal static void Call (object target, string methodName, object value) {
			MethodInfo method = target.GetType ().GetMethod (methodName, Instance | Public | NonPublic);
			method?.Invoke (target, DoNotWrapExceptions, null, method.GetParameters ().Length > 0 ? new[] { value } : null, null);
		}
	}
}
