// A plain stand-in for the Unity engine: just what src/ and example/ call.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
	public class GameObject
	{
		List<Component> components = new();
		public bool activeSelf = true;
		public Transform transform;

		public GameObject() { transform = AddComponent<Transform>(); }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
		/// <summary>
		/// This only sets the flag; Unity also calls OnEnable or OnDisable on the object's scripts.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }

		// Calls the method, private ones too, on each component; an inactive object gets nothing.
		public void SendMessage(string methodName, params object[] args)
		{
			if (!activeSelf) {
				return;
			}
			foreach (Component c in components) {
				// A message no component answers is silently dropped here, where Unity by default
				// logs an error.
				c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, args);
			}
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Vector3 position, eulerAngles;
		/// <summary>
		/// The angles are added as they are, with no wrap into 0 to 360 as Unity's eulerAngles
		/// gives.
		/// </summary>
		public void Rotate(Vector3 e) { eulerAngles = new Vector3(eulerAngles.x + e.x, eulerAngles.y + e.y, eulerAngles.z + e.z); }
	}

	public class MonoBehaviour : Component
	{
		public static void print(object message) { Console.WriteLine(message); }
	}

	public class Renderer : Component { public Material material = new(); }
	public class Material { public Color color; }
	public class Collision { }
	public struct Color { public float r, g, b, a; }
	public enum KeyCode { Escape }

	public struct Vector3
	{
		public float x, y, z;
		public static readonly Vector3 up = new(0, 1, 0);

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator *(Vector3 v, float d) => new(v.x * d, v.y * d, v.z * d);
		public override string ToString() => FormattableString.Invariant($"({x}, {y}, {z})");
	}

	public static class Input
	{
		// The keys pressed in this frame, by name: "k", "escape".
		public static string[] keysDown = { };
		public static bool GetKeyDown(string name) => Array.IndexOf(keysDown, name) >= 0;
		public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString().ToLower());
	}

	public static class Cursor { public static bool visible = true; }
	public static class Time { public static float deltaTime; }

	public static class Application
	{
		public static event Action quitting;
		public static void Quit() { quitting?.Invoke(); }
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		UnityAction calls;
		public void AddListener(UnityAction call) { calls += call; }
		public void Invoke() { calls?.Invoke(); }
	}
}

namespace UnityEngine.UI
{
	public class Text : Component { public string text; }
	public class Button : Component { public UnityEvent onClick = new(); }
}
