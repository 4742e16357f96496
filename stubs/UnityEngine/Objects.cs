// A plain stand-in for the Unity engine: its objects and components, as the scripts in src/ call them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name { get; set; }

		// The object leaves the scene at the end of the frame.
		public static void Destroy (Object obj) {
			// A Component passed here throws InvalidCastException in this stub, unlike Unity,
			// which destroys the component.
			Engine.destroyed.Add((GameObject) obj);
		}

		public static void DontDestroyOnLoad (Object target) {
			((GameObject) target).kept = true;
		}

		// Copies the object with its components and their field values into the running scene.
		public static Object Instantiate (Object original) {
			var source = (GameObject) original;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.components.Clear();
			foreach (var component in source.components) {
				// MemberwiseClone does not remap references, so fields that point to the source's
				// own objects still point there, unlike Unity, which remaps them to the copy.
				var part = (Component) component.MemberwiseClone();
				part.gameObject = copy;
				if (part is MonoBehaviour behaviour) behaviour.started = false;
				copy.components.Add(part);
			}
			copy.transform = copy.GetComponent<Transform>();
			Engine.objects.Add(copy);
			return copy;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;

		public GameObject (string name) {
			this.name = name;
			transform = (Transform) AddComponent(typeof(Transform));
		}

		public Component AddComponent (Type type) {
			var component = (Component) Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return Engine.objects.Find(o => o.tag == tag);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();
		public AudioSource audio => gameObject.GetComponent<AudioSource>();
	}

	public class MonoBehaviour : Component {
		internal bool started;
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;

		public void Rotate (Vector3 eulers) {
			eulerAngles += eulers;
		}

		// Turns the position by angle degrees about the axis through point, keeping its distance.
		public void RotateAround (Vector3 point, Vector3 axis, float angle) {
			// This changes only the position, unlike Unity's RotateAround, which also turns the
			// rotation.
			double a = angle * Math.PI / 180, n = Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
			double kx = axis.x / n, ky = axis.y / n, kz = axis.z / n;
			double vx = position.x - point.x, vy = position.y - point.y, vz = position.z - point.z;
			double c = Math.Cos(a), s = Math.Sin(a), d = (kx * vx + ky * vy + kz * vz) * (1 - c);
			position = new Vector3((float) (point.x + vx * c + (ky * vz - kz * vy) * s + kx * d),
				(float) (point.y + vy * c + (kz * vx - kx * vz) * s + ky * d),
				(float) (point.z + vz * c + (kx * vy - ky * vx) * s + kz * d));
		}
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public bool freezeRotation;
		internal Vector3 force;

		public void AddForce (Vector3 force) {
			this.force += force;
		}
	}

	public class Collider : Component {
	}

	public class AudioSource : Component {
		public AudioClip clip;

		// The sound device: prints the clip's name.
		public void Play () {
			Console.WriteLine("sound " + clip.name);
		}
	}

	public class AudioClip : Object {
	}

	public class Texture : Object {
	}

	public class GUIStyle {
		public static GUIStyle none = new GUIStyle();
	}
}
