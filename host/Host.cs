// The start: does the Unity player's part. Registers the scenes, loads "loading" and reads one
// typed command a line from standard input.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	/// <summary>
	/// Scenes are registered before the first load, and prefs are saved once the loop ends, whether
	/// by the quit flag or by the end of standard input.
	/// </summary>
	public static void Main()
	{
		Scenes.Register();
		Engine.Load("loading");
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) Do(line);
		PlayerPrefs.Save();
	}

	/// <summary>Runs one typed command.</summary>
	public static void Do(string line)
	{
		// Only the first space splits, so a name may hold spaces: "show Main Camera" gives command
		// "show" and name "Main Camera".
		var words = line.Trim().Split(' ', 2);
		string command = words[0], name = words.Length > 1 ? words[1].Trim() : "";
		var target = GameObject.Find(name);
		switch (command)
		{
			// When a case's guard fails, the later cases are tried and it ends in default. "wait
			// 0.1" runs Math.Round(0.1 / Engine.step) frames, or fewer if a frame sets quit.
			case "wait" when float.TryParse(name, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds):
				for (int i = 0; i < Math.Round(seconds / Engine.step) && !Engine.quit; i++) Engine.Frame();
				break;
			case "click" when target != null:
				target.transform.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
				break;
			case "press" when target?.GetComponent<Button>() != null:
				target.GetComponent<Button>().Click();
				break;
			case "key" when name == "escape":
				Input.escapePressed = true;
				break;
			case "show":
				// Searches Engine.objects itself instead of using target, so inactive objects can
				// be shown too.
				var shown = Engine.objects.FirstOrDefault(o => o.name == name);
				if (shown == null) goto default;
				Console.WriteLine(name + " active=" + shown.activeSelf);
				foreach (var c in shown.Components)
					Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ",
						c.GetType().GetFields().Select(f => f.Name + "=" + Show(f.GetValue(c))).Concat(
						c.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
							.Where(p => p.CanWrite).Select(p => p.Name + "=" + Show(p.GetValue(c))))));
				break;
			case "prefs":
				foreach (var p in PlayerPrefs.values) Console.WriteLine(p.Key + "=" + p.Value);
				break;
			case "quit":
				Application.Quit();
				break;
			default:
				Console.WriteLine("unknown command or name: " + line);
				break;
		}
	}

	/// <summary>
	/// An object prints as its name, and a component as its GameObject's name. A float keeps at
	/// most three decimals.
	/// </summary>
	static string Show(object value) => value switch
	{
		UnityEngine.Object o => o is Component c ? c.gameObject.name : o.name,
		float f => f.ToString("0.###", CultureInfo.InvariantCulture),
		_ => Convert.ToString(value, CultureInfo.InvariantCulture),
	};
}
