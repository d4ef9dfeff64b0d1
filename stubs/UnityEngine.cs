// Stand-in for the Unity engine: only the members these scripts use, and a plain frame loop so
// they run outside the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		public string name, tag;
		public bool activeSelf = true;
		readonly List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
			Time.Log (name + (value ? " on" : " off"));
		}

		public T AddComponent<T> () where T : Component => (T)AddComponent (typeof (T));

		public Component AddComponent (Type type)
		{
			var component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			if (component is MonoBehaviour script)
				MonoBehaviour.scene.Add (script);
			return component;
		}

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		/// <summary>
		/// Missing methods are skipped silently here; Unity by default logs an error when nothing
		/// receives the message.
		/// </summary>
		public void SendMessage (string method, object value = null)
		{
			foreach (var component in components.ToArray ())
				Component.Call (component, method, value);
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public T GetComponent<T> () => gameObject.GetComponent<T> ();

		// Calls a method by name, public or private, as the engine calls a script's messages.
		internal static void Call (object target, string method, object value = null)
		{
			var found = target.GetType ().GetMethod (method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			found?.Invoke (target, found.GetParameters ().Length > 0 ? new[] { value } : null);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class Collider : Component { }

	public class AudioSource : Behaviour
	{
		public void Play () => Time.Log (gameObject.name + " plays");
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public static readonly List<MonoBehaviour> scene = new List<MonoBehaviour> ();
		static int frames;
		readonly List<(IEnumerator routine, float due, int frame)> routines = new List<(IEnumerator, float, int)> ();
		bool awake, started;

		public void StartCoroutine (IEnumerator routine)
		{
			if (routine.MoveNext ())
				routines.Add ((routine, Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0), frames));
		}

		public static void Frame (float seconds)
		{
			frames++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			var scripts = scene.ToArray ();
			// Awake waits for the next frame here; Unity calls it when the component is added to
			// an active object.
			foreach (var script in scripts.Where (s => !s.awake)) {
				script.awake = true;
				Call (script, "Awake");
			}
			foreach (var script in scripts.Where (s => s.enabled && !s.started)) {
				script.started = true;
				Call (script, "Start");
			}
			// Scripts on inactive objects still get Update here; Unity updates only active ones.
			foreach (var script in scripts.Where (s => s.enabled))
				Call (script, "Update");
			// The margin keeps rounding in the summed frame times from costing a frame.
			foreach (var script in scripts)
				foreach (var due in script.routines.Where (r => r.frame < frames && r.due <= Time.time + 0.001f).ToArray ()) {
					script.routines.Remove (due);
					script.StartCoroutine (due.routine);
				}
		}
	}

	public static class Time
	{
		public static float timeScale = 1, time, deltaTime;

		internal static void Log (string text) => Console.WriteLine ($" {time:F2}s {text}");
	}

	public static class Application
	{
		public static int loadedLevel;

		/// <summary>
		/// Only logs and records the index; unlike Unity, no scene is loaded.
		/// </summary>
		public static void LoadLevel (int index)
		{
			Time.Log ($"scene {index} loads");
			loadedLevel = index;
		}
	}
}

namespace UnityEngine.UI
{
	public class Slider : Behaviour
	{
		public float minValue, maxValue = 1;
		float current;

		public float value {
			get => current;
			set => current = Math.Clamp (value, minValue, maxValue);
		}
	}
}

namespace UnityEngine.Advertisements { }
