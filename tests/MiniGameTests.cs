/*
 * Drives the mini-game scenes through the Play base. Each test starts a scene and sets component
 * fields or PlayerPrefs directly to reach a state. It then advances frames with wait, press and
 * click commands and asserts on fields, panels and Time.timeScale. The last test follows a win
 * back to the game scene.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The mini-games "hackSatelit", "dota" and "cs", and the way back to "game".</summary>
public class MiniGameTests : Play
{
	[Fact]
	public void HackSatelliteGreenTapsFillProgressRedTapsCostLives()
	{
		Start("hackSatelit");
		var (hack, life, progress) = (Get<HackSatelit>("hack"), Get<Life>("scripts"), Get<Image>("progressBar"));
		// The assertions show randomNum 3 and 4 acting as green taps and 0 as a red one.
		hack.randomNum = 3;
		Do("wait 0.04", "press tap");
		// One green tap adds 0.02 to the fill.
		Assert.Equal(0.02f, progress.fillAmount, 4);
		hack.randomNum = 0;
		Do("wait 0.04", "press tap");
		// A red tap takes a life and empties the bar.
		Assert.Equal((2, 0f), (life.life, progress.fillAmount));
		(progress.fillAmount, hack.randomNum) = (0.99f, 4);
		Do("wait 0.04", "press tap", "wait 0.04");
		Assert.True(Get("win").activeSelf);
		(progress.fillAmount, hack.randomNum, life.life) = (0.5f, 0, 1);
		Do("wait 0.04", "press tap", "wait 0.04");
		Assert.Equal((0, true, 0f), (life.life, Get("gameOver").activeSelf, Time.timeScale));
	}

	[Fact]
	public void HackSatelliteSignalFollowsTheBandsAndTheTutorHides()
	{
		Start("hackSatelit");
		var (progress, signal) = (Get<Image>("progressBar"), Get<SpriteRenderer>("signal"));
		var hack = Get<HackSatelit>("hack");
		// Fills of 0.3, 0.5 and 0.8 each reach the next band while 0.29 stays weak, so each bound
		// belongs to the higher band.
		foreach (var (fill, color) in new[] { (0.29f, hack.weak), (0.3f, hack.medium), (0.5f, hack.strong), (0.8f, hack.veryStrong) })
		{
			progress.fillAmount = fill;
			Do("wait 0.04");
			Assert.Equal(color, signal.color);
		}
		// About five seconds after start the tutor still shows, and 0.2 s later it is hidden.
		Do("wait 4.8");
		Assert.True(Get("tutor").activeSelf);
		Do("wait 0.2");
		Assert.False(Get("tutor").activeSelf);
	}

	[Fact]
	public void DotaRedBubblesFillTheBarOthersDrainIt()
	{
		Start("dota");
		var bar = Get<Slider>("bar");
		var start = bar.value;
		Do("click red1");
		// A red click adds 0.05 and hides that bubble, and a blue one takes the 0.05 back off.
		Assert.Equal((start + 0.05f, false), (bar.value, Get("red1").activeSelf));
		Do("click blue2");
		Assert.Equal(start, bar.value, 4);
		// A second with no clicks drains 0.1 and brings red1 back.
		Do("wait 1");
		Assert.Equal(start - 0.1f, bar.value, 2);
		Assert.True(Get("red1").activeSelf);
		bar.value = 1;
		Do("wait 0.04");
		Assert.Equal((true, false, 0f), (Get("obj_win").activeSelf, Get("obj_go").activeSelf, Time.timeScale));
		Start("dota");
		// A nearly empty bar drains to zero within 0.1 s and ends in game over, not a win.
		Get<Slider>("bar").value = 0.001f;
		Do("wait 0.1");
		Assert.Equal((false, true, 0f), (Get("obj_win").activeSelf, Get("obj_go").activeSelf, Time.timeScale));
	}

	[Fact]
	public void CsHitsScoreAndTheClockDecidesTheMatch()
	{
		Start("cs");
		var system = Get<CsGoSys>("Script");
		int Reds() => new[] { 1, 2, 3 }.Count(n => Get<soldier>("soldier" + n).isRed);
		var hitReds = Reds();
		// Hitting a red soldier scores for blue, and hitting any other scores for red.
		Do("click soldier1", "click soldier2", "click soldier3");
		Assert.Equal((hitReds, 3 - hitReds, false), (system.blueScore, system.redScore, Get("soldier1").activeSelf));
		Do("wait 0.9");
		Assert.Equal((hitReds, 3 - hitReds), (system.blueScore, system.redScore));
		Do("wait 0.2");
		var standing = Reds();
		// Just over a second in, the clock reads 59 and the soldiers are back, so the red ones are
		// counted again as standing.
		Assert.Equal((59, true), (system.val_time, Get("soldier1").activeSelf));
		Do("wait 0.8");
		Assert.Equal(3 - hitReds + standing, system.redScore);
		// Red targets left standing send one point a second, one before each reroll.
		for (var frame = 0; frame < 225; frame++)
		{
			// Set every frame so that a reroll cannot turn them back.
			foreach (var n in new[] { 1, 2, 3 }) Get<soldier>("soldier" + n).isRed = true;
			Do("wait 0.034");
		}
		// 225 frames of 0.034 s make about 7.65 s, so seven ticks of three soldiers add 21.
		Assert.Equal(3 - hitReds + standing + 21, system.redScore);
		(system.val_time, system.blueScore, system.redScore) = (1, 9, 1);
		// The clock's last second ends the match, and 9 against 1 shows win.
		Do("wait 1");
		Assert.Equal((0, true, 0f), (system.val_time, Get("win").activeSelf, Time.timeScale));
	}

	[Fact]
	public void CsLosesWithFewerPointsAndDrawsOnEqual()
	{
		foreach (var (blue, panel) in new[] { (0, "lose"), (1, "draw") })
		{
			Start("cs");
			var system = Get<CsGoSys>("Script");
			(system.val_time, system.blueScore, system.redScore) = (0, blue, 1);
			Do("wait 0.04");
			Assert.Equal((true, false), (Get(panel).activeSelf, Get("win").activeSelf));
		}
	}

	[Fact]
	public void WinningPaysTheRewardAndGameGoesOn()
	{
		Start("dota", ("isFirst", 1), ("money", 100));
		Get<Slider>("bar").value = 1;
		Do("wait 0.04", "press obj_win", "wait 0.04");
		// Pressing obj_win loads game, and money goes from 100 to 2100.
		Assert.Equal(("game", 2100), (Engine.loadedLevel, Money));
		// One more frame in game puts timeScale back at 1.
		Do("wait 0.1");
		Assert.Equal(1f, Time.timeScale);
	}
}
