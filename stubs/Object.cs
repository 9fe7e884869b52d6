// Stand-in for the Unity engine: the object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform). Not the real engine; only what the game's scripts and the host call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		public string name { get; set; }

		/// <summary>A copy named "NAME(Clone)" in the loaded scene, each component's fields copied.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag, activeSelf = source.activeSelf };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var c in source.components.Where(c => !(c is Transform)))
			{
				var clone = copy.AddComponent(c.GetType());
				for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (!f.IsNotSerialized) f.SetValue(clone, f.GetValue(c));
			}
			return copy;
		}

		/// <summary>The object leaves the scene at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			((GameObject)obj).destroyed = true;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		internal bool destroyed;
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; }

		/// <summary>A new object is placed in the loaded scene; Engine.Prefab takes it out.</summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = Add(new Transform());
			Engine.objects.Add(this);
		}

		public IEnumerable<Component> Components => components;

		internal T Add<T>(T component) where T : Component
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component, new() => Add(new T());

		public Component AddComponent(Type type) => Add((Component)Activator.CreateInstance(type));

		public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

		public void SetActive(bool value) => activeSelf = value;

		/// <summary>The first active object of the loaded scene with that name, else null.</summary>
		public static GameObject Find(string name) =>
			Engine.objects.FirstOrDefault(o => o.activeSelf && !o.destroyed && o.name == name);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;

		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();

		public void SendMessage(string methodName) => SendMessage(methodName, null, SendMessageOptions.RequireReceiver);

		public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);

		/// <summary>Calls the method of that name, public or not, on each component of the object.</summary>
		public void SendMessage(string methodName, object value, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (var c in gameObject.components.ToArray())
				received |= Engine.Call(c, methodName, value == null ? new object[0] : new[] { value });
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver on " + gameObject.name);
		}
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; } = Quaternion.identity;

		public void Translate(Vector3 translation) => position += translation;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal class Routine { public IEnumerator body; public float wait; }
		internal class Repeat { public string method; public float next, rate; }

		[NonSerialized] internal bool started;
		[NonSerialized] internal List<Routine> routines = new List<Routine>();
		[NonSerialized] internal List<Repeat> repeats = new List<Repeat>();

		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			repeats.Add(new Repeat { method = methodName, next = time, rate = repeatRate });

		/// <summary>Runs at once to the first yield, then goes on in later frames.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			var r = new Routine { body = routine };
			if (Engine.Step(this, r)) routines.Add(r);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public static class Debug
	{
		public static void LogError(object message) => Console.Error.WriteLine(message);
	}
}
