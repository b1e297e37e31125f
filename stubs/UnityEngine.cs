// A plain stand-in for the Unity engine, which is not here: only the members that the game's scripts and
// example/ call, with a frame step (PlayerLoop.Frame) in place of Unity's player loop. Its math is handed on to
// System.Numerics. It is not Unity and does not try to be.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Num = System.Numerics;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		internal Vector3(Num.Vector3 v) : this(v.X, v.Y, v.Z)
		{
		}

		public static Vector3 up => new Vector3(0f, 1f, 0f);
		internal Num.Vector3 Numerics => new Num.Vector3(this.x, this.y, this.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.Numerics * d);
		/// <summary>
		/// Exact equality here, unlike Unity, whose == counts vectors within about 1e-5 as equal.
		/// </summary>
		public static bool operator ==(Vector3 a, Vector3 b) => a.Numerics == b.Numerics;
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
		public override bool Equals(object other) => other is Vector3 v && this == v;
		public override int GetHashCode() => this.Numerics.GetHashCode();
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		internal Quaternion(Num.Quaternion q)
		{
			this.x = q.X;
			this.y = q.Y;
			this.z = q.Z;
			this.w = q.W;
		}

		internal Num.Quaternion Numerics => new Num.Quaternion(this.x, this.y, this.z, this.w);

		// Degrees; about z first, then x, then y.
		public static Quaternion Euler(float x, float y, float z)
		{
			float radians = MathF.PI / 180f;
			return new Quaternion(Num.Quaternion.CreateFromYawPitchRoll(y * radians, x * radians, z * radians));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.Numerics * b.Numerics);
		public static Vector3 operator *(Quaternion rotation, Vector3 point) => new Vector3(Num.Vector3.Transform(point.Numerics, rotation.Numerics));
	}

	public class Object
	{
		public string name;

		// A copy of the GameObject, with its tag and a copy of each of its components, in the level.
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(original.name);
			copy.tag = original.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component component in original.components.Where(c => !(c is Transform)))
			{
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			return copy;
		}

		public static void Destroy(GameObject obj, float t)
		{
			PlayerLoop.doomed.Add((obj, Time.time + t));
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool started;

		// Joins the level.
		public GameObject(string name)
		{
			this.name = name;
			this.transform = this.AddComponent<Transform>();
			PlayerLoop.level.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			this.components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => this.components.OfType<T>().FirstOrDefault();

		public static GameObject Find(string name) => PlayerLoop.level.Find(g => g.name == name);

		// Calls the method of that name on each component that has one, as Unity does for its messages.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in this.components.ToList())
			{
				// GetMethod finds only public methods here, unlike Unity, which also sends
				// messages to private ones.
				MethodInfo method = component.GetType().GetMethod(methodName);
				method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => this.gameObject.transform;
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.Euler(0f, 0f, 0f);

		// Along its own axes.
		public void Translate(Vector3 translation)
		{
			this.position = new Vector3(this.position.Numerics + (this.rotation * translation).Numerics);
		}
	}

	// A circle about its object's position.
	public class Collider2D : Component
	{
		/// <summary>
		/// Unity's Collider2D is abstract and cannot be added itself. Here it is a plain circle.
		/// </summary>
		public float radius = 0.5f;

		internal bool Overlaps(Collider2D other) => Num.Vector3.Distance(this.transform.position.Numerics, other.transform.position.Numerics) < this.radius + other.radius;
	}

	public class Rigidbody2D : Component
	{
	}

	public static class Random
	{
		private static System.Random source = new System.Random();

		/// <summary>
		/// The max is never returned here, unlike Unity's float Range, which includes it.
		/// </summary>
		public static float Range(float min, float max) => min + (float)source.NextDouble() * (max - min);
	}

	public static class Time
	{
		public static float time;
		public static float deltaTime;
	}

	public static class Input
	{
		public static HashSet<string> held = new HashSet<string>();

		public static bool GetButton(string buttonName) => held.Contains(buttonName);
	}

	public static class Application
	{
		// At the end of the frame.
		public static void LoadLevel(string name)
		{
			PlayerLoop.pending = name;
		}
	}

	// In place of Unity's player loop: the level's objects, the levels by name, and one frame at a time.
	public static class PlayerLoop
	{
		public static List<GameObject> level = new List<GameObject>();
		public static Dictionary<string, Action> levels = new Dictionary<string, Action>();
		internal static string pending;
		internal static List<(GameObject gameObject, float at)> doomed = new List<(GameObject, float)>();
		private static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

		// Empties the level and lays it out again as the level of that name does.
		public static void Load(string name)
		{
			level.Clear();
			levels[name]();
		}

		// Start on new objects, OnMouseDown on the clicked ones, Update on all, OnTriggerEnter2D on both objects of
		// each pair of colliders that has just begun to overlap, then the destroys whose time has come, then a load.
		public static void Frame(float deltaTime, IEnumerable<string> clicked)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			foreach (GameObject gameObject in level.Where(g => !g.started).ToList())
			{
				gameObject.started = true;
				gameObject.SendMessage("Start");
			}
			foreach (string name in clicked)
			{
				GameObject.Find(name)?.SendMessage("OnMouseDown");
			}
			foreach (GameObject gameObject in level.Where(g => g.started).ToList())
			{
				gameObject.SendMessage("Update");
			}
			List<Collider2D> colliders = level.SelectMany(g => g.components.OfType<Collider2D>()).ToList();
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					if (colliders[i].Overlaps(colliders[j]))
					{
						now.Add((colliders[i], colliders[j]));
					}
				}
			}
			foreach ((Collider2D a, Collider2D b) in now.Except(touching).ToList())
			{
				a.gameObject.SendMessage("OnTriggerEnter2D", b);
				b.gameObject.SendMessage("OnTriggerEnter2D", a);
			}
			touching = now;
			foreach ((GameObject gameObject, float at) in doomed.Where(d => d.at <= Time.time).ToList())
			{
				level.Remove(gameObject);
				doomed.Remove((gameObject, at));
			}
			if (pending != null)
			{
				string name = pending;
				pending = null;
				Load(name);
			}
		}
	}
}
