// A stand-in for the Unity engine, not the engine: the members that src/ calls and a frame loop.
global using Vector3 = System.Numerics.Vector3;
global using Quaternion = System.Numerics.Quaternion;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Numerics
	{
		extension (Vector3 v)
		{
			public static Vector3 left => -Vector3.UnitX;
			public static Vector3 right => Vector3.UnitX;
			public static Vector3 up => Vector3.UnitY;
			public static Vector3 down => -Vector3.UnitY;
			public static Vector3 forward => Vector3.UnitZ;
			public static Vector3 back => -Vector3.UnitZ;
			public Vector3 normalized => Vector3.Normalize (v);
			public float sqrMagnitude => v.LengthSquared ();
		}

		extension (Quaternion)
		{
			public static Quaternion identity => Quaternion.Identity;
			// Degrees, applied z, then x, then y
			public static Quaternion Euler (float x, float y, float z) => Quaternion.CreateFromYawPitchRoll (y * MathF.PI / 180, x * MathF.PI / 180, z * MathF.PI / 180);
			public static Quaternion LookRotation (Vector3 forward, Vector3 upwards) => Quaternion.CreateFromRotationMatrix (System.Numerics.Matrix4x4.CreateWorld (default, -forward, upwards));
		}
	}

	public class Transform
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.Identity;
		public ref Quaternion localRotation => ref rotation;
		public Vector3 forward => Vector3.Transform (Vector3.UnitZ, rotation);
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;

		public void SendMessage (string methodName, object value = null) => gameObject.SendMessage (methodName, value);

		public static void Destroy (GameObject obj) => obj.destroyed = true;

		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation)
		{
			// Unity appends "(Clone)" to a copy's name; this stub keeps the original name.
			GameObject copy = new GameObject (original.name) { tag = original.tag };
			copy.transform = new Transform { position = position, rotation = rotation };
			copy.components = original.components.ConvertAll (c => (Component) c.MemberwiseClone ());
			copy.components.ForEach (c => c.gameObject = copy);
			return copy;
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Rigidbody : Component
	{
		/// <summary>
		/// Nothing but AddForce changes this velocity, unlike Unity's Rigidbody, which applies
		/// gravity by default.
		/// </summary>
		public Vector3 velocity;

		// Mass 1
		public void AddForce (Vector3 force) => velocity += force * Time.fixedDeltaTime;
	}

	// A sphere of unit diameter
	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class GameObject
	{
		public string name, tag;
		public Transform transform = new Transform ();
		internal List<Component> components = new ();
		internal bool started, destroyed;

		public GameObject (string name, params Type[] components)
		{
			this.name = name;
			foreach (Type type in components)
				this.components.Add ((Component) Activator.CreateInstance (type));
			this.components.ForEach (c => c.gameObject = this);
			Engine.scene.Add (this);
		}

		public static GameObject Find (string name) => Engine.scene.Find (o => o.name == name);

		public T GetComponent<T> () where T : Component => (T) components.Find (c => c is T);

		public void SendMessage (string methodName, object value = null)
		{
			// Unity's SendMessage reports an error by default when no component has the method;
			// this stub skips it silently.
			foreach (Component c in components)
				c.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (c, value == null ? null : new [] { value });
		}
	}

	public static class Engine
	{
		public static List<GameObject> scene = new ();
		public static List<Action> levels = new ();
		internal static int load = -1;

		public static void Frame ()
		{
			GameObject[] objects = scene.ToArray ();
			foreach (GameObject o in objects)
				if (!o.started)
				{
					o.started = true;
					o.SendMessage ("Start");
				}
			foreach (GameObject o in objects)
				o.SendMessage ("FixedUpdate");

			// Bodies move; a trigger touching a solid collider tells both objects
			foreach (GameObject o in objects)
				o.transform.position += (o.GetComponent<Rigidbody> ()?.velocity ?? default) * Time.fixedDeltaTime;
			Collider[] colliders = Array.ConvertAll (objects, o => o.GetComponent<Collider> ());
			foreach (Collider solid in Array.FindAll (colliders, c => c?.isTrigger == false))
				foreach (Collider trigger in colliders)
					if (trigger?.isTrigger == true && Vector3.Distance (trigger.transform.position, solid.transform.position) < 1)
					{
						// Sent every frame while the two overlap, unlike Unity, which sends
						// OnTriggerEnter only on first contact.
						trigger.SendMessage ("OnTriggerEnter", solid);
						solid.SendMessage ("OnTriggerEnter", trigger);
					}

			foreach (GameObject o in objects)
				o.SendMessage ("Update");
			Time.time += Time.fixedDeltaTime;
			// Destroy and LoadLevel act now
			scene.RemoveAll (o => o.destroyed || load >= 0);
			if (load >= 0)
				levels [load] ();
			load = -1;
		}
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	// Set by the caller for each frame
	public static class Input
	{
		public static Dictionary<string, float> axes = new ();
		public static KeyCode key;

		public static float GetAxis (string axisName) => axes.GetValueOrDefault (axisName);
		public static bool GetKeyDown (KeyCode k) => key == k;
	}

	public static class Time
	{
		public static float time, fixedDeltaTime = 0.02f;
	}

	public static class Application
	{
		public static bool quit;

		public static void Quit () => quit = true;

		public static void LoadLevel (int index) => Engine.load = index;
	}

	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine (message);
	}

	public static class Random
	{
		public static int Range (int min, int max) => System.Random.Shared.Next (min, max);
		public static float Range (float min, float max) => min + (max - min) * System.Random.Shared.NextSingle ();
	}

	public static class Mathf
	{
		public static float Exp (float power) => MathF.Exp (power);
	}
}
