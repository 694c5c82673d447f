// Stand-in for the Unity engine: the members that the scripts call, and a frame loop (Engine)
// that the example and the tests drive in place of the player. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class SerializeField : Attribute { }
	public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
	public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
	public struct Vector2 { public Vector2(float x, float y) { } }
	public struct Rect { public float width; }
	public class RectTransform { public Rect rect; public Vector2 sizeDelta; }
	public static class Time { public static float deltaTime; }

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Application
	{
		public static bool hasQuit;
		public static void Quit() { hasQuit = true; Debug.Log("Application quit"); }
	}

	public class Component
	{
		internal GameObject gameObject;

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		public T GetComponentInParent<T>()
		{
			for (GameObject o = gameObject; o != null; o = o.parent)
				if (o.GetComponent<T>() is T found) return found;
			return default(T);
		}
	}

	public class MonoBehaviour : Component
	{
		public bool enabled = true;
		internal bool started;
	}

	public class GameObject
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		private readonly string name;
		internal readonly GameObject parent;
		private bool active = true;

		public GameObject(string name, GameObject parent = null)
		{
			this.name = name;
			this.parent = parent;
			scene.Add(this);
		}

		internal bool activeInHierarchy { get { return active && (parent == null || parent.activeInHierarchy); } }

		/// <summary>
		/// In this stub SetActive only sets the flag. Unity also calls OnDisable or OnEnable on the
		/// object's enabled scripts.
		/// </summary>
		public void SetActive(bool value) { active = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			// In this stub Awake runs at once, even on an inactive object. Unity delays Awake
			// until the object is first active.
			Engine.Call(component, "Awake");
			return component;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		public static GameObject Find(string name) { return scene.FirstOrDefault(o => o.name == name && o.activeInHierarchy); }

		/// <summary>
		/// In this stub a method name that no component has is skipped without a message. Unity's
		/// SendMessage logs an error by default when nothing receives it.
		/// </summary>
		public void SendMessage(string methodName) { components.ForEach(c => Engine.Call(c, methodName)); }
	}

	public static class Engine
	{
		internal static void Call(object target, string method)
		{
			target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)
				?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		// Unloads the scene before, as loading a new one does.
		public static void NewScene()
		{
			GameObject.scene.Clear();
			Application.hasQuit = false;
		}

		// Plays frames of deltaTime until the seconds have passed or the app quits.
		public static void Play(float seconds, float deltaTime = 0.1f)
		{
			Time.deltaTime = deltaTime;
			for (float t = 0; t < seconds && !Application.hasQuit; t += deltaTime)
			{
				List<MonoBehaviour> live = GameObject.scene.Where(o => o.activeInHierarchy)
					.SelectMany(o => o.components).OfType<MonoBehaviour>().Where(b => b.enabled).ToList();
				foreach (MonoBehaviour b in live.Where(b => !b.started)) { b.started = true; Call(b, "Start"); }
				live.ForEach(b => Call(b, "Update"));
			}
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component { public string text = ""; }
	public class Image : Component { public readonly RectTransform rectTransform = new RectTransform(); }
}

namespace UnityEngine.SocialPlatforms { }
