// Stand-in for the Unity engine: the player's frame loop, scenes, Time, Random, Input, Application
// and PlayerPrefs. Not the real engine; only what the game's scripts and the host call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The part of the Unity player that loads scenes and runs frames, driven by the host.</summary>
	public static class Engine
	{
		public const float step = 1f / 30f;
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static string loadedLevel;
		internal static string pendingLevel;
		public static bool quit;
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		/// <summary>Takes a freshly built object out of the scene, as a prefab to instantiate.</summary>
		public static GameObject Prefab(GameObject gameObject)
		{
			objects.Remove(gameObject);
			return gameObject;
		}

		public static void Load(string level)
		{
			objects.Clear();
			touching.Clear();
			pendingLevel = null;
			loadedLevel = level;
			scenes[level]();
			Console.WriteLine("scene " + level);
		}

		/// <summary>One frame of the fixed step.</summary>
		public static void Frame()
		{
			// Each frame lasts exactly step times timeScale in this stub, unlike Unity, where
			// deltaTime follows the real time between frames.
			Time.deltaTime = step * Time.timeScale;
			Input.escapeDown = Input.escapePressed;
			Input.escapePressed = false;
			var live = objects.Where(o => o.activeSelf && !o.destroyed).ToArray();
			var scripts = live.SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToArray();
			foreach (var b in scripts.Where(b => !b.started))
			{
				b.started = true;
				Guard(b, () => { if (Find(b, "Start", 0)?.Invoke(b, null) is IEnumerator routine) b.StartCoroutine(routine); });
			}
			foreach (var b in scripts.Where(b => b.gameObject.activeSelf && b.enabled)) Call(b, "Update");
			foreach (var b in objects.ToArray().Where(o => !o.destroyed).SelectMany(o => o.components.OfType<MonoBehaviour>()))
			{
				foreach (var r in b.repeats.ToArray())
					for (r.next -= Time.deltaTime; r.next <= 0 && !b.gameObject.destroyed; r.next += r.rate)
						Call(b, r.method);
				if (!b.gameObject.activeSelf) b.routines.Clear();
				foreach (var r in b.routines.ToArray())
					if ((r.wait -= Time.deltaTime) <= 0 && !Step(b, r)) b.routines.Remove(r);
			}
			foreach (var o in live)
			{
				var agent = o.GetComponent<NavMeshAgent>();
				if (agent == null || !agent.enabled || !agent.hasPath) continue;
				var way = agent.destination - o.transform.position;
				float reach = agent.speed * Time.deltaTime, length = way.magnitude;
				o.transform.position = length <= reach ? agent.destination : o.transform.position + way * (reach / length);
			}
			Touch();
			objects.RemoveAll(o => o.destroyed);
			if (pendingLevel != null) Load(pendingLevel);
		}

		/// <summary>OnTriggerEnter to both objects when two enabled box colliders begin to overlap.</summary>
		static void Touch()
		{
			var colliders = objects.Where(o => o.activeSelf && !o.destroyed)
				.Select(o => o.GetComponent<Collider>()).Where(c => c != null && c.enabled).ToArray();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Length; i++)
				for (int j = i + 1; j < colliders.Length; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					Vector3 d = a.transform.position - b.transform.position, s = (a.size + b.size) * 0.5f;
					// Colliders are compared as boxes along the world axes from position and size
					// only, ignoring rotation and scale, and any two enabled colliders fire
					// OnTriggerEnter, unlike Unity, which also needs a trigger collider and a
					// Rigidbody.
					if (Math.Abs(d.x) >= s.x || Math.Abs(d.y) >= s.y || Math.Abs(d.z) >= s.z) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					a.SendMessage("OnTriggerEnter", b, SendMessageOptions.DontRequireReceiver);
					b.SendMessage("OnTriggerEnter", a, SendMessageOptions.DontRequireReceiver);
				}
			touching.Clear();
			touching.UnionWith(now);
		}

		/// <summary>Runs a coroutine to its next yield; false once it has ended.</summary>
		internal static bool Step(MonoBehaviour owner, MonoBehaviour.Routine routine)
		{
			bool more = false;
			Guard(owner, () => more = routine.body.MoveNext());
			routine.wait = more && routine.body.Current is WaitForSeconds w ? w.seconds : 0;
			return more;
		}

		static MethodInfo Find(Component c, string method, int arguments) =>
			c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(m => m.Name == method && m.GetParameters().Length == arguments);

		/// <summary>Calls a method by name, public or not; false when the component has none.</summary>
		internal static bool Call(Component c, string method, params object[] arguments)
		{
			var m = Find(c, method, arguments.Length);
			if (m == null) return false;
			Guard(c, () => m.Invoke(c, arguments));
			return true;
		}

		/// <summary>An exception in a script is written with the object's name, and the frame goes on.</summary>
		internal static void Guard(Component c, Action action)
		{
			try { action(); }
			catch (Exception e)
			{
				if (e is TargetInvocationException t) e = t.InnerException;
				Console.Error.WriteLine(c.gameObject.name + ": " + e.GetType().Name + ": " + e.Message);
			}
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) => random.Next(min, max);

		/// <summary>
		/// max is never returned in this stub, unlike Unity, whose float Range can return max.
		/// </summary>
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static bool escapePressed;
		internal static bool escapeDown;

		/// <summary>
		/// The key argument is ignored and only Escape is tracked, unlike Unity, which reports the
		/// key that is asked for.
		/// </summary>
		public static bool GetKeyDown(KeyCode key) => escapeDown;
	}

	public static class Application
	{
		public static void LoadLevel(string name)
		{
			if (Engine.scenes.ContainsKey(name)) Engine.pendingLevel = name;
			else Debug.LogError("Level '" + name + "' is not registered");
		}

		public static void Quit()
		{
			PlayerPrefs.Save();
			Engine.quit = true;
		}
	}

	/// <summary>Kept in a text file of key=value lines: PLAYERPREFS, else PlayerPrefs.txt.</summary>
	public static class PlayerPrefs
	{
		static string path => Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "PlayerPrefs.txt";
		public static readonly SortedDictionary<string, string> values = new SortedDictionary<string, string>(
			File.Exists(path) ? File.ReadAllLines(path).Where(l => l.Contains('=')).ToDictionary(l => l.Split('=')[0], l => l.Split('=')[1]) : new Dictionary<string, string>());

		public static int GetInt(string key) => values.TryGetValue(key, out var v) && int.TryParse(v, out var i) ? i : 0;

		public static float GetFloat(string key) =>
			values.TryGetValue(key, out var v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out var f) ? f : 0;

		public static void SetInt(string key, int value) => values[key] = value.ToString(CultureInfo.InvariantCulture);

		public static void SetFloat(string key, float value) => values[key] = value.ToString(CultureInfo.InvariantCulture);

		public static void DeleteAll() => values.Clear();

		public static void Save() => File.WriteAllLines(path, values.Select(p => p.Key + "=" + p.Value));
	}
}
