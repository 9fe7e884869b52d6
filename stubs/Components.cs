// Stand-in for the Unity engine: Animation, Animator, NavMeshAgent, colliders, audio, sprites and
// text meshes, with only the members that the game's scripts and the host use. Not the real engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		/// <summary>The clip last played or faded to.</summary>
		public string clip;
		[NonSerialized] readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name] => states.TryGetValue(name, out var s) ? s : states[name] = new AnimationState();

		public void Play(string animation) => clip = animation;

		public void CrossFade(string animation) => clip = animation;
	}

	public class Animator : Behaviour
	{
		[NonSerialized] readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public void SetInteger(string name, int value) => values[name] = value;

		public int GetInteger(string name) => values.TryGetValue(name, out var v) ? v : 0;
	}

	/// <summary>Moves its object in a straight line toward the destination; the engine's frame does it.</summary>
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		public Vector3 destination;
		public bool hasPath;

		public bool SetDestination(Vector3 target)
		{
			destination = target;
			return hasPath = true;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class BoxCollider : Collider
	{
	}

	public class AudioClip : Object
	{
	}

	/// <summary>Plays nothing: there is no sound device.</summary>
	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
		}
	}

	public class SpriteRenderer : Component
	{
		public Color color = Color.white;
	}

	public class TextMesh : Component
	{
		public string text;
	}
}
