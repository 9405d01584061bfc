// A plain stand-in of the Unity engine, which can't run here: only what the game's scripts call, and the
// little a host needs to drive them. It renders nothing; example/Host.cs does the engine's part.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public float magnitude => MathF.Sqrt(x * x + y * y);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}
	public struct Color { public static Color red; }
	public class Transform { public Vector3 position; public Vector3 localScale = new Vector3(1, 1, 1); }

	public class GameObject {
		public static List<GameObject> all = new List<GameObject>();
		public string name;
		public Transform transform = new Transform();
		public bool active = true;
		List<Component> components = new List<Component>();
		public GameObject(string name) { this.name = name; all.Add(this); }
		public static GameObject Find(string name) => all.Find(o => o.active && o.name == name);
		public void SetActive(bool value) { active = value; }
		public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		// Calls the method of that name, public or not, on each component that has it, as the engine calls Start or Update.
		public void SendMessage(string method, object arg = null) {
			foreach (var c in components) {
				var m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg });
			}
		}
	}
	public class Component { public GameObject gameObject; public Transform transform => gameObject.transform; }
	public class MonoBehaviour : Component { }
	public class Animator : Component {
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) => bools.GetValueOrDefault(name);
	}
	public class BoxCollider2D : Component { public Vector2 size = new Vector2(1, 1); }

	public static class Physics2D {
		// True when the segment from start to end crosses the box of an active object's BoxCollider2D.
		public static bool Linecast(Vector2 start, Vector2 end) =>
			GameObject.all.Any(o => o.active && o.GetComponent<BoxCollider2D>() is BoxCollider2D box && Crosses(start, end, o.transform.position, box.size));
		static bool Crosses(Vector2 a, Vector2 b, Vector2 centre, Vector2 size) {
			float from = 0, to = 1;
			return Clip(a.x, b.x - a.x, centre.x - size.x / 2, size.x, ref from, ref to) && Clip(a.y, b.y - a.y, centre.y - size.y / 2, size.y, ref from, ref to);
		}
		// Narrows [from, to] to the part of the segment within lo..lo+width on one axis; false when none is left.
		static bool Clip(float start, float delta, float lo, float width, ref float from, ref float to) {
			if (delta == 0) return start >= lo && start <= lo + width;
			float u = (lo - start) / delta, v = (lo + width - start) / delta;
			from = Math.Max(from, Math.Min(u, v));
			to = Math.Min(to, Math.Max(u, v));
			return from <= to;
		}
	}

	public class Collision2D { public Vector2 relativeVelocity; }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public struct Touch { public Vector2 position; public TouchPhase phase; }
	// This frame's touches and keys, which the host fills and clears.
	public static class Input {
		public static List<Touch> touches = new List<Touch>();
		public static List<string> keys = new List<string>();
		public static int touchCount => touches.Count;
		public static Touch GetTouch(int index) => touches[index];
		public static bool GetKeyDown(string name) => keys.Contains(name);
	}
	public static class Screen { public static int width = 1280; }
	public static class Time { public static float time; }
	public class Camera { public static Camera main = new Camera(); public float aspect; }
	public static class Debug { public static void DrawLine(Vector3 start, Vector3 end, Color color) { } }
	public static class Application {
		public static string levelAsked;
		public static bool quit;
		public static void LoadLevel(string name) { levelAsked = name; }
		public static void Quit() { quit = true; }
	}
	public static class PlayerPrefs {
		static Dictionary<string, int> values = new Dictionary<string, int>();
		public static void SetInt(string key, int value) { values[key] = value; }
		public static int GetInt(string key) => values.GetValueOrDefault(key);
	}
}
namespace UnityEngine.UI { }
