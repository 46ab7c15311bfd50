// Stand-in for the Unity engine (UnityEngine), which no registry serves. It is not Unity: it holds
// only the members that the game's scripts in src/ and the example that plays Unity's part call,
// and runs those scripts for real, one frame at a time, in a console.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The host's side of the engine: the objects of the loaded scene, the frame loop, and the
	/// level that the scripts asked to load.
	/// </summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static double time;
		static int frame;

		/// <summary>Set by Application.LoadLevel; the host loads it after the frame and clears it.</summary>
		public static string levelToLoad;

		public static GameObject[] Objects => objects.ToArray();

		/// <summary>Destroys every object, as a scene load does.</summary>
		public static void Clear()
		{
			foreach (GameObject go in Objects) Object.Destroy(go);
		}

		/// <summary>
		/// One frame: Start on the behaviours that have not started, the host's input, Update on
		/// each enabled behaviour of each active object, then the coroutines and the tweens.
		/// </summary>
		public static void Step(float deltaTime, Action input = null)
		{
			frame++;
			time += deltaTime;
			Time.deltaTime = deltaTime;
			foreach (MonoBehaviour b in Running())
				if (!b.started) { b.started = true; Invoke(b, "Start"); }
			input?.Invoke();
			foreach (MonoBehaviour b in Running())
				if (b.started) Invoke(b, "Update");
			foreach (Routine r in routines.ToArray())
			{
				if (!r.owner || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
				else if (frame > r.frame && time >= r.wakeAt && !Advance(r)) routines.Remove(r);
			}
			LeanTween.update();
		}

		static IEnumerable<MonoBehaviour> Running() =>
			objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<MonoBehaviour>())
				.Where(b => b.enabled).ToArray();

		internal static void Start(MonoBehaviour owner, IEnumerator routine, string name = null)
		{
			Routine r = new Routine { owner = owner, routine = routine, name = name };
			if (Advance(r)) routines.Add(r);
		}

		/// <summary>Drops the owner's coroutines that were started by that method name.</summary>
		internal static void Stop(MonoBehaviour owner, string name)
		{
			routines.RemoveAll(r => r.owner == owner && r.name == name);
		}

		static bool Advance(Routine r)
		{
			try
			{
				if (!r.routine.MoveNext()) return false;
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e);
				return false;
			}
			r.frame = frame;
			r.wakeAt = time + (r.routine.Current is WaitForSeconds w ? w.seconds : 0);
			return true;
		}

		/// <summary>Calls a message method, as Unity does, logging what it throws.</summary>
		internal static bool Invoke(Component target, string method, params object[] args)
		{
			MethodInfo m = Find(target.GetType(), method, args.Length) ?? (args.Length == 1 ? Find(target.GetType(), method, 0) : null);
			if (m == null) return false;
			try
			{
				m.Invoke(target, m.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException);
			}
			return true;
		}

		internal static MethodInfo Find(Type type, string method, int parameters)
		{
			for (; type != null; type = type.BaseType)
			{
				MethodInfo m = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == method && x.GetParameters().Length == parameters);
				if (m != null) return m;
			}
			return null;
		}

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public string name;
			public int frame;
			public double wakeAt;
		}
	}

	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool(Object o) => o != null && !o.destroyed;

		/// <summary>Clones a GameObject, its components' field values and its children, at the position.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = ((GameObject)original).Clone(null);
			clone.name = original.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		/// <summary>Removes a component from its object, or an object with its children from the scene.</summary>
		public static void Destroy(Object obj)
		{
			if (!obj) return;
			obj.destroyed = true;
			if (obj is Component c)
			{
				c.go.components.Remove(c);
			}
			else if (obj is GameObject go)
			{
				foreach (Transform child in go.transform.children.ToArray()) Destroy(child.gameObject);
				go.transform.parent = null;
				foreach (Component part in go.components) part.destroyed = true;
				Engine.objects.Remove(go);
			}
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			Attach(new Transform());
			Engine.objects.Add(this);
		}

		public Transform transform => (Transform)components[0];
		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value) { active = value; }

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		/// <summary>Adds the components that [RequireComponent] names first, then calls Awake at once.</summary>
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(need.type) == null) AddComponent(need.type);
			Component c = Attach((Component)Activator.CreateInstance(type, true));
			if (c is MonoBehaviour) Engine.Invoke(c, "Awake");
			return c;
		}

		Component Attach(Component c)
		{
			c.go = this;
			components.Add(c);
			return c;
		}

		Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy) return new T[0];
			return components.OfType<T>()
				.Concat(transform.children.SelectMany(t => t.gameObject.GetComponentsInChildren<T>(includeInactive))).ToArray();
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

		/// <summary>Calls the method on every MonoBehaviour of this object, private ones too.</summary>
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			if (!activeInHierarchy) return;
			object[] args = value == null ? new object[0] : new[] { value };
			bool received = false;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray())
				received |= Engine.Invoke(b, methodName, args);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Console.Error.WriteLine("SendMessage " + methodName + " has no receiver!");
		}

		internal GameObject Clone(Transform parent)
		{
			GameObject clone = new GameObject(name);
			clone.active = active;
			clone.transform.parent = parent;
			clone.transform.localPosition = transform.localPosition;
			clone.transform.localRotation = transform.localRotation;
			clone.transform.localScale = transform.localScale;
			foreach (Component c in components.Skip(1))
			{
				Component copy = c.Copy();
				copy.destroyed = false;
				clone.Attach(copy);
				if (copy is MonoBehaviour b) { b.started = false; Engine.Invoke(b, "Awake"); }
			}
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Clone(clone.transform);
			return clone;
		}
	}

	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject => go;
		public Transform transform => go.transform;
		public AudioSource audio => go.GetComponent<AudioSource>();
		public override string name { get { return go.name; } set { go.name = value; } }

		public T GetComponent<T>() => go.GetComponent<T>();
		public T[] GetComponentsInChildren<T>(bool includeInactive) => go.GetComponentsInChildren<T>(includeInactive);

		internal Component Copy() => (Component)MemberwiseClone();
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine) { Engine.Start(this, routine); }

		public void StartCoroutine(string methodName) { StartCoroutine(methodName, null); }

		/// <summary>Finds the IEnumerator method by name, private ones too, and passes it the value.</summary>
		public void StartCoroutine(string methodName, object value)
		{
			MethodInfo m = Engine.Find(GetType(), methodName, value == null ? 0 : 1);
			Engine.Start(this, (IEnumerator)m.Invoke(this, value == null ? null : new[] { value }), methodName);
		}

		/// <summary>Stops this behaviour's coroutines that were started by that method name.</summary>
		public void StopCoroutine(string methodName) { Engine.Stop(this, methodName); }

		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		Vector3 lossyScale => parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale);

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + parent.rotation * Vector3.Scale(parent.lossyScale, localPosition); }
			set
			{
				if (parent == null) { localPosition = value; return; }
				Vector3 s = parent.lossyScale;
				Vector3 p = Quaternion.Inverse(parent.rotation) * (value - parent.position);
				localPosition = new Vector3(p.x / s.x, p.y / s.y, p.z / s.z);
			}
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		/// <summary>Setting the parent keeps the world position and rotation, as in Unity.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Transform FindChild(string name) => children.FirstOrDefault(t => t.name == name);

		/// <summary>Rotates the position about the point and axis by the angle in degrees, and the rotation with it.</summary>
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public class RequireComponent : Attribute
	{
		internal readonly Type type;
		public RequireComponent(Type requiredComponent) { type = requiredComponent; }
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MeshRenderer : Renderer { }

	public class MeshFilter : Component { }

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class Camera : Behaviour { }

	public class AudioClip : Object { }

	public class Texture : Object { }

	public class GUITexture : Behaviour
	{
		public Texture texture { get; set; }
	}

	/// <summary>Prints each clip it plays and each stop, since there is no sound device here.</summary>
	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip) { Console.WriteLine("sound: " + clip.name + " (" + name + ")"); }
		public void Stop() { Console.WriteLine("sound stopped (" + name + ")"); }
	}

	public class AnimationState
	{
		public string name { get; internal set; }
		public float speed { get; set; } = 1;
	}

	/// <summary>Plays a clip by name and remembers it; each clip played gets its AnimationState.</summary>
	public class Animation : Behaviour, IEnumerable
	{
		readonly List<AnimationState> states = new List<AnimationState>();
		string playing;

		public AnimationState this[string name] => states.FirstOrDefault(s => s.name == name);

		public bool Play(string animation)
		{
			if (this[animation] == null) states.Add(new AnimationState { name = animation });
			playing = animation;
			return true;
		}

		public bool IsPlaying(string name) => playing == name;

		public IEnumerator GetEnumerator() => states.GetEnumerator();
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 one => new Vector3(1, 1, 1);
		public static Vector3 up => new Vector3(0, 1, 0);
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

		public static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * t;

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator *(float d, Vector3 a) => a * d;
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
		public static bool operator ==(Vector3 a, Vector3 b) => (a - b).magnitude < 1e-5f;
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
		public override bool Equals(object other) => other is Vector3 v && this == v;
		public override int GetHashCode() => (x, y, z).GetHashCode();
		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###})", x, y, z);
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			double half = angle * Math.PI / 360;
			Vector3 n = axis / axis.magnitude * (float)Math.Sin(half);
			return new Quaternion(n.x, n.y, n.z, (float)Math.Cos(half));
		}

		public static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
			a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
			return new Vector3(r.x, r.y, r.z);
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Mathf
	{
		public static float Sign(float f) => f >= 0 ? 1 : -1;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>A value between the bounds, given in either order.</summary>
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	/// <summary>Keeps its keys in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, string> values = new Dictionary<string, string>();

		public static string GetString(string key) => values.TryGetValue(key, out string v) ? v : "";
		public static void SetString(string key, string value) { values[key] = value; }
		public static bool HasKey(string key) => values.ContainsKey(key);
		public static void DeleteKey(string key) { values.Remove(key); }
	}

	public static class Application
	{
		/// <summary>Hands the scene to the host, which loads it after the current frame's calls.</summary>
		public static void LoadLevel(string name)
		{
			Console.WriteLine("load level: " + name);
			Engine.levelToLoad = name;
		}

		/// <summary>There is no browser here, so the URL is printed.</summary>
		public static void OpenURL(string url) { Console.WriteLine("open url: " + url); }
	}
}
