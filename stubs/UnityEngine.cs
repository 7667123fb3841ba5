// Stand-in for the Unity engine: the objects, components and services that the scripts call, and what
// the example needs to play the engine's part. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
	public class Object {
		public string name;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			// The clone is an empty object with only the name and pose, and the call is printed;
			// Unity copies the original's components and prints nothing.
			GameObject clone = new GameObject(original.name + "(Clone)");
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Console.WriteLine("Instantiated " + clone.name + " at " + position + " rotation " + rotation
				+ " t=" + Time.time.ToString("F2", CultureInfo.InvariantCulture));
			return clone;
		}
	}

	public class GameObject : Object {
		public readonly Transform transform = new Transform();
		readonly List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
		}

		public bool activeSelf { get; private set; } = true;

		public void SetActive(bool value) {
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		// Calls the named method, private ones too, on each component while the object is active.
		public void SendMessage(string methodName) {
			foreach (Component component in components.ToArray()) {
				if (!activeSelf)
					return;
				MethodInfo method = component.GetType().GetMethod(methodName,
					BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				// A message no component handles is ignored here, where Unity logs an error by
				// default.
				method?.Invoke(component, null);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();
	}

	public class MonoBehaviour : Component {
	}

	public class Rigidbody : Component {
		/// <summary>
		/// Velocities are only stored and never move the object, unlike Unity's physics.
		/// </summary>
		public Vector3 velocity;
		public Vector3 angularVelocity;
	}

	public class Transform {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 forward => new Vector3(N.Vector3.Transform(N.Vector3.UnitZ, rotation.value));

		// Moves in the transform's own space.
		public void Translate(Vector3 translation) {
			position = new Vector3(position.value + N.Vector3.Transform(translation.value, rotation.value));
		}
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key) {
			return values.GetValueOrDefault(key);
		}

		public static void SetInt(string key, int value) {
			values[key] = value;
		}
	}

	public static class Time {
		public static float deltaTime { get; set; }
		public static float time { get; set; }
	}

	public static class Mathf {
		public static float Abs(float f) {
			return Math.Abs(f);
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}
}
