using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads scenes as the host does and plays through its typed commands; the engine's state
/// is static, so tests run one at a time on cleared PlayerPrefs.</summary>
public abstract class Play
{
	protected static readonly string prefsFile = Path.Combine(Path.GetTempPath(), "game-tests-prefs.txt");

	protected Play()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS", prefsFile);
		File.Delete(prefsFile);
		PlayerPrefs.DeleteAll();
		(Time.timeScale, Engine.quit) = (1, false);
		Scenes.Register();
	}

	/// <summary>Loads the scene with these PlayerPrefs, then runs its first frame.</summary>
	protected static void Start(string level, params (string key, int value)[] prefs)
	{
		Load(level, prefs);
		Do("wait 0.04");
	}

	protected static void Load(string level, params (string key, int value)[] prefs)
	{
		foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
		Engine.Load(level);
	}

	protected static void Do(params string[] lines)
	{
		foreach (var line in lines) Host.Do(line);
	}

	/// <summary>Runs frames until the condition holds, failing after the seconds given.</summary>
	protected static void Until(Func<bool> condition, float seconds = 30)
	{
		for (float t = 0; !condition(); t += Engine.step)
		{
			Assert.True(t < seconds, "timed out");
			Do("wait 0.034");
		}
	}

	/// <summary>The object of that name in the loaded scene, active or not.</summary>
	protected static GameObject Get(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeSelf) ?? Engine.objects.First(o => o.name == name);

	protected static T Get<T>(string name) where T : class => Get(name).GetComponent<T>();

	protected static int Money => PlayerPrefs.GetInt("money");
}
