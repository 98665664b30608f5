// A plain stand-in for the Unity engine: only what the project's scripts call, plus the
// engine's own part, Engine.PlayFrame, which plays one frame of the scene. Not Unity.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x; this.y = y; this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
		public override string ToString() { return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) {
			this.x = x; this.y = y; this.z = z; this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

		public static Quaternion AngleAxis(float angle, Vector3 axis) {
			float length = (float)Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
			float half = angle * (float)Math.PI / 360f;
			float s = (float)Math.Sin(half) / length;
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos(half));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) {
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}
	}

	public class Transform {
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Quaternion localRotation = Quaternion.identity;
		public Transform parent;

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		// Turns about the axis in the transform's own space.
		public void Rotate(Vector3 axis, float angle) {
			localRotation = localRotation * Quaternion.AngleAxis(angle, axis);
		}
	}

	public class Object {
		// A new GameObject in the scene with the original's transform values and copies of its components.
		public static GameObject Instantiate(GameObject original) {
			GameObject copy = new GameObject();
			copy.transform.localPosition = original.transform.position;
			copy.transform.localRotation = original.transform.localRotation;
			copy.transform.localScale = original.transform.localScale;
			foreach (MonoBehaviour component in original.components) {
				MonoBehaviour clone = (MonoBehaviour)component.MemberwiseClone();
				clone.started = false;
				copy.Add(clone);
			}
			return copy;
		}

		public static void Destroy(GameObject obj) {
			if (Engine.Scene.Remove(obj)) {
				foreach (MonoBehaviour component in obj.components) {
					component.Send("OnDisable");
				}
			}
		}
	}

	public class GameObject : Object {
		public readonly Transform transform = new Transform();
		internal readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

		public GameObject() {
			Engine.Scene.Add(this);
		}

		public T AddComponent<T>() where T : MonoBehaviour, new() {
			T component = new T();
			Add(component);
			return component;
		}

		internal void Add(MonoBehaviour component) {
			component.gameObject = this;
			components.Add(component);
			component.Send("OnEnable");
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public Component GetComponent(Type type) {
			return gameObject.components.Find(type.IsInstanceOfType);
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		// Calls the script's own message method, private as Unity lets it be, when it has one.
		internal void Send(string message) {
			MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) {
				method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}
	}

	public static class Random {
		private static readonly System.Random _random = new System.Random();

		// The upper bound is excluded, as in Unity's int Range.
		public static int Range(int min, int max) {
			return max <= min ? min : _random.Next(min, max);
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	// The engine's own part: the live GameObjects and the frame that runs their scripts.
	public static class Engine {
		public static readonly List<GameObject> Scene = new List<GameObject>();

		// Start once for each live script that has not started, then Update for each live script.
		public static void PlayFrame() {
			MonoBehaviour[] scripts = Scene.SelectMany(obj => obj.components).ToArray();
			foreach (MonoBehaviour script in scripts) {
				if (!script.started && Scene.Contains(script.gameObject)) {
					script.started = true;
					script.Send("Start");
				}
			}
			foreach (MonoBehaviour script in scripts) {
				if (Scene.Contains(script.gameObject)) {
					script.Send("Update");
				}
			}
		}
	}
}
