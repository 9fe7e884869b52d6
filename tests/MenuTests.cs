/*
 * Checks the path from loading through the intro to the game, the tutorial pages, the pause menu,
 * quitting, and the money and tax displays, all through typed commands.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The start, the intro, the tutorial and the menus of "game".</summary>
public class MenuTests : Play
{
	[Fact]
	public void LoadingOpensIntroOnAFreshSaveAndGameOnceTheTutorialIsDone()
	{
		Start("loading");
		// LoadLevel waits 2 s: the scene is still "loading" at 1.8 s and "intro" at 2.1 s. With
		// isFirst set it goes to "game" instead.
		Do("wait 1.8");
		Assert.Equal("loading", Engine.loadedLevel);
		Do("wait 0.3");
		Assert.Equal("intro", Engine.loadedLevel);
		Start("loading", ("isFirst", 1));
		Do("wait 2.1");
		Assert.Equal("game", Engine.loadedLevel);
	}

	[Fact]
	public void IntroWalksJunedFadesAndLoadsGame()
	{
		Start("intro");
		Do("wait 2");
		// Juned is on the way to x = 5 and the fade is still clear. It darkens by 6.5 s, and
		// "game" loads by 7.5 s.
		Assert.InRange(Get("juned").transform.position.x, 0.1f, 4.9f);
		Assert.Equal(0, Get<SpriteRenderer>("fade").color.a);
		Do("wait 4.5");
		Assert.InRange(Get<SpriteRenderer>("fade").color.a, 0.1f, 1);
		Assert.Equal("intro", Engine.loadedLevel);
		Do("wait 1");
		Assert.Equal("game", Engine.loadedLevel);
	}

	[Fact]
	public void TutorialPagesThenEndsUnpausedAndSaved()
	{
		Start("game");
		var text = Get<Text>("textField");
		Assert.Equal(Get<introgame>("scripts").text0, text.text);
		// The tutorial opens paused, and four page turns reach the last text.
		Assert.Equal((0f, true), (Time.timeScale, Get("intro").activeSelf));
		Do("press lanjutButton", "press lanjutButton", "press lanjutButton", "press lanjutButton", "wait 0.1");
		Assert.Equal(Get<introgame>("scripts").text4, text.text);
		Assert.Equal((false, true), (Get("lanjutButton").activeSelf, Get("endButton").activeSelf));
		var tax = PlayerPrefs.GetFloat("pajak");
		Do("wait 1");
		// The tax does not grow while the tutorial holds time at 0.
		Assert.Equal(tax, PlayerPrefs.GetFloat("pajak"));
		Do("press endButton", "wait 0.1");
		// Ending the tutorial unpauses, hides the panel and saves isFirst = 1.
		Assert.Equal((1f, false, 1), (Time.timeScale, Get("intro").activeSelf, PlayerPrefs.GetInt("isFirst")));
	}

	[Fact]
	public void EscapePausesAndTheMenuOpensItsPanels()
	{
		Start("game", ("isFirst", 1));
		Do("key escape", "wait 0.1");
		Assert.Equal((0f, true), (Time.timeScale, Get("pauseUI").activeSelf));
		Do("key escape", "wait 0.1");
		Assert.Equal((1f, false), (Time.timeScale, Get("pauseUI").activeSelf));
		Do("press stem", "wait 0.1");
		// The stem and shop panels pause too, and resume closes them.
		Assert.Equal((0f, true), (Time.timeScale, Get("stemUI").activeSelf));
		Do("press resume", "wait 0.1", "press shop", "wait 0.1");
		Assert.Equal((0f, false, true), (Time.timeScale, Get("stemUI").activeSelf, Get("shopUI").activeSelf));
		Do("press resume", "wait 0.1");
		Assert.Equal((1f, false), (Time.timeScale, Get("shopUI").activeSelf));
	}

	[Fact]
	public void QuitStopsTheHostAndSavesPrefs()
	{
		Start("game", ("isFirst", 1), ("money", 7));
		Do("press quit");
		Assert.True(Engine.quit);
		Assert.Contains("money=7", File.ReadAllLines(prefsFile));
	}

	[Fact]
	public void MoneyIsShownWithK()
	{
		Start("game", ("isFirst", 1), ("money", 42));
		Assert.Equal("42K", Get<Text>("money_text").text);
	}

	[Fact]
	public void TaxBarFillsTakesTwentyThenDrains()
	{
		// Set before Start, so the bar opens at 0.985. Within 0.6 s it fills, takes 20 (100 to 80)
		// and starts draining, reaching about 0.5 after another 0.4 s with no second charge.
		PlayerPrefs.SetFloat("pajak", 0.985f);
		Start("game", ("isFirst", 1), ("money", 100));
		Assert.Equal(0.985f, Get<Image>("pajakBar").fillAmount, 3);
		Do("wait 0.6");
		Assert.Equal(80, Money);
		Assert.False(Get<Pajak>("scripts").isIncrease);
		Do("wait 0.4");
		Assert.InRange(PlayerPrefs.GetFloat("pajak"), 0.4f, 0.6f);
		Assert.Equal(80, Money);
	}
}
