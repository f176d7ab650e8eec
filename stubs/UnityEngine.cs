// A plain stand-in for the members of Unity's engine (UnityEngine) that the scripts in src/ call,
// and for Unity's player loop (Engine). Unity is not on these machines and is not rebuilt here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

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

		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public override string ToString() { return string.Format("({0:0.00}, {1:0.00}, {2:0.00})", x, y, z); }
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		// Unity turns around z, then x, then y.
		public static Quaternion Euler(float x, float y, float z)
		{
			return Axis(0, 1, 0, y) * Axis(1, 0, 0, x) * Axis(0, 0, 1, z);
		}

		static Quaternion Axis(float x, float y, float z, float degrees)
		{
			float s = (float)Math.Sin(degrees * Math.PI / 360);
			return new Quaternion(x * s, y * s, z * s, (float)Math.Cos(degrees * Math.PI / 360));
		}

		// Looks along forward with the world's up kept up, as Unity does.
		public static Quaternion LookRotation(Vector3 forward)
		{
			double length = Math.Sqrt(forward.x * forward.x + forward.y * forward.y + forward.z * forward.z);
			return Euler((float)(-Math.Asin(forward.y / length) * 180 / Math.PI), (float)(Math.Atan2(forward.x, forward.z) * 180 / Math.PI), 0);
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp01(t);
			double dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			float sign = dot < 0 ? -1 : 1;
			double angle = Math.Acos(Math.Min(1, dot * sign));
			double sa = 1 - t, sb = t;
			if (angle > 1e-4)
			{
				sa = Math.Sin(sa * angle) / Math.Sin(angle);
				sb = Math.Sin(sb * angle) / Math.Sin(angle);
			}
			sb *= sign;
			return new Quaternion((float)(a.x * sa + b.x * sb), (float)(a.y * sa + b.y * sb), (float)(a.z * sa + b.z * sb), (float)(a.w * sa + b.w * sb));
		}

		public Vector3 eulerAngles
		{
			get
			{
				float m12 = 2 * (y * z - w * x);
				double ex = Math.Asin(Math.Max(-1, Math.Min(1, -m12)));
				double ey = Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				double ez = Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
			}
		}

		static float Degrees(double radians)
		{
			return Mathf.Repeat((float)(radians * 180 / Math.PI), 360);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			// v + 2w(u x v) + 2u x (u x v), u being the quaternion's vector part
			float tx = 2 * (q.y * v.z - q.z * v.y);
			float ty = 2 * (q.z * v.x - q.x * v.z);
			float tz = 2 * (q.x * v.y - q.y * v.x);
			return new Vector3(
				v.x + q.w * tx + q.y * tz - q.z * ty,
				v.y + q.w * ty + q.z * tx - q.x * tz,
				v.z + q.w * tz + q.x * ty - q.y * tx);
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;
	}

	public static class Mathf
	{
		public static float Clamp01(float t) { return Math.Max(0, Math.Min(1, t)); }

		public static float Repeat(float t, float length) { return t - (float)Math.Floor(t / length) * length; }

		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }

		// Goes the short way round.
		public static float LerpAngle(float a, float b, float t)
		{
			float delta = Repeat(b - a, 360);
			if (delta > 180)
				delta -= 360;
			return a + delta * Clamp01(t);
		}
	}

	public static class Time
	{
		public static float deltaTime;
		/// <summary>
		/// A double here, where Unity's Time.time is a float.
		/// </summary>
		public static double time;
		public static int frameCount;
	}

	public static class Input
	{
		public static Vector3 acceleration;
	}

	public static class Application
	{
		static string pending;
		public static string loadedLevelName;
		public static bool hasQuit;

		// Takes effect after the current frame; the last call of the frame wins.
		public static void LoadLevel(string name) { pending = name; }

		/// <summary>
		/// Only sets hasQuit; Unity's Quit closes the running player.
		/// </summary>
		public static void Quit() { hasQuit = true; }

		internal static bool EndFrame()
		{
			if (pending == null)
				return false;
			loadedLevelName = pending;
			pending = null;
			return true;
		}

		internal static void Reset()
		{
			pending = loadedLevelName = null;
			hasQuit = false;
		}
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public class Object
	{
		public string name;

		// A missing object tests false.
		public static implicit operator bool(Object o) { return o != null; }
	}

	public class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool active = true;
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
			Engine.objects.Add(this);
		}

		public Animation animation { get { return GetComponent<Animation>(); } }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(c => c is T);
		}

		internal IEnumerable<Component> Components { get { return components.ToArray(); } }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	// Keeps the world position and rotation; a parent is only a link.
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent;

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }

		// Moves along the object's own axes.
		public void Translate(float x, float y, float z) { position += rotation * new Vector3(x, y, z); }

		public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position); }
	}

	public class Collider : Component { }

	public class Rigidbody : Component
	{
		/// <summary>
		/// Only a stored flag: this stub runs no physics, where in Unity freezeRotation keeps the
		/// physics engine from turning the body.
		/// </summary>
		public bool freezeRotation;
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public readonly List<AudioClip> played = new List<AudioClip>();

		/// <summary>
		/// Records the clip in played and makes no sound, unlike Unity, which plays it.
		/// </summary>
		public void PlayOneShot(AudioClip clip) { played.Add(clip); }
	}

	public class Animation : Component
	{
		public string playing;
		public readonly List<string> queued = new List<string>();

		public void Play(string animation) { playing = animation; }

		/// <summary>
		/// Switches at once and ignores fadeLength, where Unity blends into the clip over that
		/// time.
		/// </summary>
		public void CrossFade(string animation, float fadeLength) { playing = animation; }

		/// <summary>
		/// Only appends to queued, and nothing here plays a queued clip; Unity starts it when the
		/// current clips end.
		/// </summary>
		public void CrossFadeQueued(string animation, float fadeLength) { queued.Add(animation); }
	}

	public class GUITexture : Component
	{
		public Color color;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Coroutine
	{
		internal IEnumerator routine;
		internal bool done;
		internal int frame;
		internal double until;
		internal Coroutine inner;
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { routine = routine };
			Engine.Step(c);
			if (!c.done)
				Engine.running.Add(c);
			return c;
		}
	}

	// Unity's part: the scene's objects and the player loop that runs their scripts.
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> running = new List<Coroutine>();

		// Begins a new, empty scene at time 0.
		public static void NewScene()
		{
			objects.Clear();
			running.Clear();
			Time.time = Time.deltaTime = Time.frameCount = 0;
			Input.acceleration = new Vector3();
			Application.Reset();
		}

		// One frame: Start where not yet called, Update, the coroutines, LateUpdate, then a level load.
		public static void Frame(float deltaTime)
		{
			// The first frame follows no other.
			Time.deltaTime = Time.frameCount++ > 0 ? deltaTime : 0;
			Time.time += Time.deltaTime;
			StartAll();
			Call("Update");
			foreach (Coroutine c in running.ToArray())
				if (c.inner != null ? c.inner.done : c.frame < Time.frameCount && Time.time + 1e-4 >= c.until)
					Step(c);
			running.RemoveAll(c => c.done);
			Call("LateUpdate");
			// A loaded level ends this scene.
			if (Application.EndFrame())
			{
				objects.Clear();
				running.Clear();
			}
		}

		// other enters the trigger on trigger's object.
		public static void Enter(GameObject trigger, Collider other)
		{
			StartAll();
			// Only scripts on the trigger's object are called; Unity also sends OnTriggerEnter to
			// scripts on the other collider's object.
			foreach (Component c in trigger.Components)
				if (c is MonoBehaviour)
					Invoke((MonoBehaviour)c, "OnTriggerEnter", other);
		}

		static void StartAll()
		{
			foreach (MonoBehaviour b in Behaviours())
				if (!b.started)
				{
					b.started = true;
					Invoke(b, "Start");
				}
		}

		static void Call(string message)
		{
			foreach (MonoBehaviour b in Behaviours())
				Invoke(b, message);
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			foreach (GameObject o in objects.ToArray())
				if (o.active)
					foreach (Component c in o.Components)
						if (c is MonoBehaviour)
							found.Add((MonoBehaviour)c);
			return found;
		}

		static void Invoke(MonoBehaviour b, string message, params object[] args)
		{
			MethodInfo m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return;
			IEnumerator routine = m.Invoke(b, args) as IEnumerator;
			if (routine != null)
				b.StartCoroutine(routine);
		}

		internal static void Step(Coroutine c)
		{
			c.inner = null;
			if (!c.routine.MoveNext())
			{
				c.done = true;
				return;
			}
			c.frame = Time.frameCount;
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.until = Time.time + (wait != null ? wait.seconds : 0);
			c.inner = c.routine.Current as Coroutine;
		}
	}
}
