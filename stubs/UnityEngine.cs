// Stand-in for the part of the Unity engine that the menu calls: nothing is drawn or heard, what a player would see or hear is printed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; } = "";

		protected void Print(string what) => Console.WriteLine(name + ": " + what);

		protected void Set<T>(ref T field, T value, string what)
		{
			if (!EqualityComparer<T>.Default.Equals(field, value)) Print(what);
			field = value;
		}
	}

	public class GameObject : Object
	{
		public static readonly List<GameObject> all = new();
		readonly List<Component> components = new();
		bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; }
		public bool activeSelf => active;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		public void SetActive(bool value) => Set(ref active, value, value ? "shown" : "hidden");

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			// Unity runs Awake as soon as AddComponent adds a script to an active object; here
			// Awake comes only from Scene.Load.
			if (component is MonoBehaviour behaviour) MonoBehaviour.all.Add(behaviour);
			return component;
		}

		/// <summary>
		/// Any tag with no active object gives null here, where Unity throws for a tag that is not
		/// defined.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

		public static GameObject[] FindGameObjectsWithTag(string tag) => all.Where(o => o.active && o.tag == tag).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public class Transform : Component
	{
		public Vector3 localEulerAngles { get; set; }

		public void Rotate(float x, float y, float z)
		{
			var a = localEulerAngles;
			localEulerAngles = new Vector3(Wrap(a.x + x), Wrap(a.y + y), Wrap(a.z + z));
		}

		static float Wrap(float degrees) => (degrees % 360 + 360) % 360;
	}

	public class MonoBehaviour : Component
	{
		public static readonly List<MonoBehaviour> all = new();
		static readonly List<Job> jobs = new();

		class Job
		{
			public MonoBehaviour owner;
			public float due, repeat;
			public string method;
			public IEnumerator routine;
		}

		/// <summary>
		/// Reaches only this script, and a missing method does nothing; Unity's SendMessage reaches
		/// every script on the object and logs an error when none receives it.
		/// </summary>
		public void SendMessage(string method) =>
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);

		public void InvokeRepeating(string method, float time, float repeatRate) =>
			jobs.Add(new Job { owner = this, method = method, due = Time.time + time, repeat = repeatRate });

		public void StartCoroutine(IEnumerator routine) => Resume(new Job { owner = this, routine = routine });

		static void Resume(Job job)
		{
			if (!job.routine.MoveNext()) return;
			// A plain yield is due at once, so a coroutine started during Update resumes in that
			// frame's RunDue; Unity waits for the next frame.
			job.due = Time.time + (job.routine.Current is WaitForSeconds wait ? wait.seconds : 0);
			jobs.Add(job);
		}

		public static void RunDue()
		{
			// Jobs end only when their script leaves the registry at reload; Unity also stops a
			// coroutine when its object is deactivated.
			jobs.RemoveAll(j => !all.Contains(j.owner));
			foreach (var job in jobs.Where(j => j.due <= Time.time).ToList())
			{
				if (job.method != null)
				{
					job.due += job.repeat;
					job.owner.SendMessage(job.method);
				}
				else
				{
					jobs.Remove(job);
					Resume(job);
				}
			}
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public static class Time
	{
		public static float deltaTime { get; private set; }
		public static float time { get; private set; }

		public static void Advance(float seconds)
		{
			deltaTime = seconds;
			time += seconds;
		}
	}

	public enum KeyCode { Escape }

	public enum TouchPhase { Began }

	public struct Touch
	{
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		public static Touch[] touches { get; set; } = new Touch[0];
		public static int touchCount => touches.Length;

		/// <summary>
		/// Always false here, so Escape is never seen.
		/// </summary>
		public static bool GetKeyDown(KeyCode key) => false;
	}

	public static class Random
	{
		public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white => new Color(1, 1, 1);
		public static Color black => new Color(0, 0, 0);

		public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);

		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
	}

	public struct Color32
	{
		public byte r, g, b, a;

		public Color32(byte r, byte g, byte b, byte a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public class Sprite : Object { }

	public class Material : Object
	{
		readonly Dictionary<string, Color> colors = new();

		public void SetColor(string property, Color color)
		{
			colors[property] = color;
			Print(property + " " + color);
		}

		public Color GetColor(string property) => colors[property];
	}

	public class Animator : Component
	{
		public void Play(string state) => Print("plays " + state);
	}

	public class AudioSource : Component
	{
		float level = 1;
		bool muted;
		public float volume { get => level; set => Set(ref level, value, "volume " + value.ToString(CultureInfo.InvariantCulture)); }
		public bool mute { get => muted; set => Set(ref muted, value, value ? "muted" : "unmuted"); }

		public void Play() => Print("plays");

		public void Stop() => Print("stops");
	}

	public class LensFlare : Component
	{
		float level;
		public float brightness { get => level; set => Set(ref level, value, "brightness " + value.ToString(CultureInfo.InvariantCulture)); }
	}

	public class MeshRenderer : Component
	{
		bool on = true;
		public bool enabled { get => on; set => Set(ref on, value, value ? "lit" : "dark"); }
	}

	public static class QualitySettings
	{
		public static void SetQualityLevel(int index) => Console.WriteLine("quality level " + index);
	}

	public static class Application
	{
		public static string persistentDataPath => Path.Combine(AppContext.BaseDirectory, "persistent");

		public static void OpenURL(string url) => Console.WriteLine("url opened: " + url);

		public static void CaptureScreenshot(string filename) => Console.WriteLine("screenshot taken: " + filename);
	}

	public static class Social
	{
		public static void ShowLeaderboardUI() => Console.WriteLine("leaderboard shown");
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine("log: " + message);
	}

	public static class PlayerPrefs
	{
		static readonly string file = Path.Combine(Application.persistentDataPath, "playerprefs.txt");
		static Dictionary<string, object> values;
		/// <summary>
		/// Every Set writes the file at once, where Unity writes on Save or quit.
		/// </summary>
		static Dictionary<string, object> Values => values ??= Load();

		static Dictionary<string, object> Load()
		{
			var loaded = new Dictionary<string, object>();
			if (!File.Exists(file)) return loaded;
			foreach (var line in File.ReadLines(file))
			{
				var part = line.Split('\t', 3);
				loaded[part[0]] = part[1] switch
				{
					"int" => int.Parse(part[2], CultureInfo.InvariantCulture),
					"float" => float.Parse(part[2], CultureInfo.InvariantCulture),
					_ => part[2],
				};
			}
			return loaded;
		}

		static void Save(string key, object value)
		{
			Values[key] = value;
			Write();
		}

		static void Write()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllLines(file, Values.Select(v => v.Key + "\t" + v.Value switch
			{
				int => "int",
				float => "float",
				_ => "string",
			} + "\t" + Convert.ToString(v.Value, CultureInfo.InvariantCulture)));
		}

		public static bool HasKey(string key) => Values.ContainsKey(key);

		public static void SetInt(string key, int value) => Save(key, value);

		public static void SetFloat(string key, float value) => Save(key, value);

		public static void SetString(string key, string value) => Save(key, value);

		public static int GetInt(string key) => Values.GetValueOrDefault(key) is int value ? value : 0;

		public static float GetFloat(string key) => Values.GetValueOrDefault(key) is float value ? value : 0;

		public static string GetString(string key, string defaultValue = "") => Values.GetValueOrDefault(key) is string value ? value : defaultValue;

		public static void DeleteAll()
		{
			Values.Clear();
			Write();
		}
	}

	public class AndroidJavaObject
	{
		protected string className;

		protected AndroidJavaObject() { }

		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
			Console.WriteLine("java: new " + className + "(" + string.Join(", ", args) + ")");
		}

		public override string ToString() => className;

		public void Call(string methodName, params object[] args) => Call<object>(methodName, args);

		public T Call<T>(string methodName, params object[] args) => Answer<T>(methodName + "(" + string.Join(", ", args) + ")");

		public T CallStatic<T>(string methodName, params object[] args) => Call<T>(methodName, args);

		public T GetStatic<T>(string fieldName) => Answer<T>(fieldName);

		T Answer<T>(string what)
		{
			Console.WriteLine("java: " + className + "." + what);
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject { className = className + "." + what } : default;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) => this.className = className;
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		string value = "";
		public string text { get => value; set => Set(ref this.value, value, "text \"" + value + "\""); }
	}

	public class Image : Component
	{
		Sprite picture;
		Color tint = Color.white;
		public Sprite sprite { get => picture; set => Set(ref picture, value, "sprite " + value?.name); }
		public Color color { get => tint; set => Set(ref tint, value, "colour " + value); }
	}

	public class Button : Component
	{
		bool on = true;
		public bool interactable { get => on; set => Set(ref on, value, value ? "on" : "off"); }
	}

	public class Slider : Component
	{
		/// <summary>
		/// No clamping to a range and no change event here, unlike Unity's slider.
		/// </summary>
		public float value { get; set; }
	}
}

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single }

	public static class SceneManager
	{
		public static int? requested;

		/// <summary>
		/// Only records the index; Scene.NextScene decides what loading means.
		/// </summary>
		public static void LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode)
		{
			Console.WriteLine("scene " + sceneBuildIndex + " asked for");
			requested = sceneBuildIndex;
		}
	}
}
