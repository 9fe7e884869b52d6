// Stand-in for Unity's UnityEngine.UI: Text, Image, Slider and Button, with only the members that
// the game's scripts and the host use. Not the real engine.
using System;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
		public Color color = Color.white;
	}

	public class Image : Behaviour
	{
		public Color color = Color.white;
		float fill = 1;

		/// <summary>Kept in 0..1.</summary>
		public float fillAmount { get => fill; set => fill = Math.Clamp(value, 0f, 1f); }
	}

	public class Slider : Behaviour
	{
		float current;

		/// <summary>Kept in 0..1.</summary>
		public float value { get => current; set => current = Math.Clamp(value, 0f, 1f); }
	}

	public class Button : Behaviour
	{
		[NonSerialized] Action onClick;

		/// <summary>The host sets what a click on the button calls.</summary>
		public void AddListener(Action call) => onClick += call;

		/// <summary>A click reaches the listener only while the button is enabled and its object active.</summary>
		public void Click()
		{
			if (enabled && gameObject.activeSelf && onClick != null) Engine.Guard(this, onClick);
		}
	}
}
