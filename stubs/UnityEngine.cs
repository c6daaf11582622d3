// Stand-in for the Unity engine, written from what the scripts call. It draws nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public static void Destroy(GameObject obj) { obj.destroyed = true; }

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject from = original as GameObject ?? ((Component)(object)original).gameObject;
			// The clone always starts active and gets only the public fields of each component
			// copied. In Unity, a clone keeps the original's active state and all of its
			// serialized fields.
			GameObject clone = new GameObject(from.name + "(Clone)");
			clone.tag = from.tag;
			foreach (Component c in from.components)
			{
				if (c is Transform) continue;
				Component copy = clone.AddComponent(c.GetType());
				foreach (FieldInfo f in c.GetType().GetFields())
					f.SetValue(copy, f.GetValue(c));
			}
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return (T)(object)(original is GameObject ? clone : (Object)clone.GetComponent(original.GetType()));
		}
	}

	public class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		public bool activeSelf = true;
		public bool destroyed, awoken;
		public List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(Type type) { return components.Find(c => type.IsInstanceOfType(c)); }
		public void SetActive(bool value) { activeSelf = value; }
		public static GameObject Find(string name) { return Engine.scene.Find(g => g.activeSelf && g.name == name); }

		// On each component, public or not; a returned IEnumerator runs as a coroutine.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component c in components.ToArray())
			{
				MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m != null && m.Invoke(c, value == null ? null : new object[] { value }) is IEnumerator routine) Engine.routines[routine] = Time.time;
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class MonoBehaviour : Component { }

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		/// <summary>
		/// Setting eulerAngles keeps only the y angle here, and there is no getter, whereas Unity
		/// keeps all three angles.
		/// </summary>
		public Vector3 eulerAngles { set { rotation = new Quaternion { yAngle = value.y }; } }
		public void Translate(Vector3 by) { position = position + rotation * by; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 right = new Vector3(1, 0);
		public static Vector3 operator *(Vector3 v, float f) { return new Vector3(v.x * f, v.y * f, v.z * f); }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 right = new Vector2(1, 0);
		public static Vector2 up = new Vector2(0, 1);
		public static Vector2 operator *(Vector2 v, float f) { return new Vector2(v.x * f, v.y * f); }
		public static float Distance(Vector2 a, Vector2 b) { return (float)Math.Sqrt(Math.Pow(a.x - b.x, 2) + Math.Pow(a.y - b.y, 2)); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Quaternion
	{
		public float yAngle;
		public static Quaternion identity;
		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			double a = q.yAngle * Math.PI / 180;
			return new Vector3((float)(v.x * Math.Cos(a) + v.z * Math.Sin(a)), v.y, (float)(v.z * Math.Cos(a) - v.x * Math.Sin(a)));
		}
	}

	public static class Time { public static float deltaTime, time, timeScale = 1; }

	public static class Random
	{
		static System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	public enum KeyCode { Space }

	public static class Input
	{
		public static List<KeyCode> keys = new List<KeyCode>();
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
	}

	public static class Application
	{
		public static int loadedLevel;
		/// <summary>
		/// Loads no level objects and empties the scene at once, whereas Unity builds the new level
		/// from its scene.
		/// </summary>
		public static void LoadLevel(int level) { loadedLevel = level; Engine.scene.Clear(); }
	}

	public class Animator : Component
	{
		Dictionary<int, float> values = new Dictionary<int, float>();
		public static int StringToHash(string name) { return name.GetHashCode(); }
		public void SetBool(string name, bool value) { SetFloat(name, value ? 1 : 0); }
		public void SetFloat(string name, float value) { values[StringToHash(name)] = value; }
		public void SetTrigger(int id) { values[id] = 1; }
		public bool GetBool(string name) { return values.ContainsKey(StringToHash(name)) && values[StringToHash(name)] == 1; }
	}

	public class Collider2D : Component
	{
		public float radius = 0.5f;
		public bool isTrigger;
	}

	public class Collision2D { public GameObject gameObject; }

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public struct Rect
	{
		public float x, y, xMax, yMax;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; xMax = x + width; yMax = y + height; }
		public bool Contains(Vector2 p) { return p.x >= x && p.x < xMax && p.y >= y && p.y < yMax; }
	}

	public static class GUI
	{
		public static Vector2? click;
		public static string lastButtonText;
		public static bool Button(Rect rect, string text)
		{
			lastButtonText = text;
			return click != null && rect.Contains(click.Value);
		}
	}

	public static class Engine
	{
		public static List<GameObject> scene = new List<GameObject>();
		public static Dictionary<IEnumerator, float> routines = new Dictionary<IEnumerator, float>();
		static HashSet<(Collider2D, Collider2D)> touching = new();

		public static void Frame(float length)
		{
			Time.deltaTime = length * Time.timeScale;
			Time.time += Time.deltaTime;
			// Awake runs on the first frame an object is active, not when the object is created or
			// instantiated as in Unity.
			List<GameObject> fresh = scene.FindAll(g => g.activeSelf && !g.awoken);
			fresh.ForEach(g => { g.awoken = true; g.SendMessage("Awake"); });
			foreach (GameObject g in fresh) g.SendMessage("Start");
			Send("Update");
			foreach (IEnumerator r in new List<IEnumerator>(routines.Keys))
			{
				if (Time.time < routines[r]) continue;
				if (r.MoveNext()) routines[r] = Time.time + ((WaitForSeconds)r.Current).seconds;
				else routines.Remove(r);
			}
			Touch();
			Send("OnGUI");
			scene.RemoveAll(g => g.destroyed);
			Input.keys.Clear();
			GUI.click = null;
		}

		static void Send(string methodName)
		{
			foreach (GameObject g in scene.ToArray())
				if (g.activeSelf) g.SendMessage(methodName);
		}

		// Colliders are circles; two that begin to overlap are told once.
		static void Touch()
		{
			List<Collider2D> all = scene.FindAll(g => g.activeSelf && !g.destroyed).ConvertAll(g => g.GetComponent<Collider2D>());
			all.RemoveAll(c => c == null);
			HashSet<(Collider2D, Collider2D)> now = new();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider2D a = all[i], b = all[j];
					// Unlike Unity, contacts are reported without a Rigidbody2D on either object.
					if (Vector2.Distance(a.transform.position, b.transform.position) >= a.radius + b.radius) continue;
					now.Add((a, b));
					if (!touching.Contains((a, b)))
					{
						Tell(a, b);
						Tell(b, a);
					}
				}
			touching = now;
		}

		static void Tell(Collider2D self, Collider2D other)
		{
			if (self.isTrigger || other.isTrigger) self.gameObject.SendMessage("OnTriggerEnter2D", other);
			else self.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = other.gameObject });
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component { public string text; }

	// The host binds onValueChanged, as the editor would.
	public class Slider : Component
	{
		public Action<float> onValueChanged;
		float current;
		/// <summary>
		/// Calls onValueChanged on every write, even an unchanged value, and never clamps. Unity's
		/// Slider clamps to its range and notifies only on a change.
		/// </summary>
		public float value { get { return current; } set { current = value; if (onValueChanged != null) onValueChanged(value); } }
	}
}

namespace UnityEngine.EventSystems
{
	public interface IEndDragHandler
	{
		void OnEndDrag(PointerEventData eventData);
	}

	public class PointerEventData { }
}

namespace UnityEngine.SocialPlatforms
{
	public interface ISocialPlatform { }
}
