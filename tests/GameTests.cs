/*
 * Plays the "game" scene through the host's typed commands and checks money, prefs and the objects
 * Scenes builds, found by the names it gives them. Each test seeds PlayerPrefs, starts with the
 * tutorial done, advances time with "wait" or Until, then asserts on the scripts' fields. The
 * expected sums follow the prices the tests reveal: a PC costs 3000, the AC 5000 and the laser
 * 100.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Scene "game": customers, the shop, debt collectors, the laser and the store.</summary>
public class GameTests : Play
{
	/// <summary>Loads "game" past the tutorial, with only the spawners named left to spawn.</summary>
	static void LoadGame(string[] spawning, params (string key, int value)[] prefs)
	{
		// Appending isFirst = 1 skips the tutorial, which otherwise opens paused.
		Load("game", prefs.Append(("isFirst", 1)).ToArray());
		// Index 0 is the small collector's spawner and 1 the large one's, the order in which
		// Scenes adds them.
		var rampok = Get("rampokSpawn").Components.OfType<ClientSpawner>().ToArray();
		foreach (var n in new[] { 1, 2, 3, 4, 5 }) Get<ClientSpawner>("client" + n).enabled = spawning.Contains("client" + n);
		rampok[0].enabled = spawning.Contains("small");
		rampok[1].enabled = spawning.Contains("large");
	}

	static T Spawned<T>(string name) where T : Component
	{
		// Find skips inactive and destroyed objects, so this waits for a live spawned copy.
		Until(() => GameObject.Find(name) != null);
		return GameObject.Find(name).GetComponent<T>();
	}

	[Theory]
	[InlineData(0, 3, "+3")]
	[InlineData(1, 5, "+5")]
	public void CustomerPlaysAtItsPCPaysAtTheBillAndLeaves(int ac, int pay, string number)
	{
		// With the AC a paying customer gives 5 instead of 3. The popup text follows, even though
		// the PC's popup template reads "+3".
		LoadGame(new[] { "client1" }, ("ac", ac));
		var customer = Spawned<Client>("Client(Clone)");
		Until(() => customer.isPlay);
		Do("wait 0.1");
		// While playing, the customer stands exactly on pc1, at (0, 0, 2).
		Assert.Equal(Get("pc1").transform.position, customer.transform.position);
		Until(() => Money > 0, 10);
		Do("wait 0.04");
		Assert.Equal(pay, Money);
		Assert.Equal(number, Get<TextMesh>("plusMinus(Clone)").text);
		Until(() => !Engine.objects.Contains(customer.gameObject), 2);
	}

	[Fact]
	public void ClickCostsThreeAndKillsACustomerOnlyWhenNotPlayingNorPaused()
	{
		LoadGame(new[] { "client1" }, ("money", 10));
		var customer = Spawned<Client>("Client(Clone)");
		// Escape pauses, a click during the pause does nothing, and escape resumes. A click while
		// the customer is playing is ignored as well, so money stays 10.
		Do("key escape", "wait 0.04", "click Client(Clone)", "key escape", "wait 0.04");
		Until(() => customer.isPlay);
		Do("click Client(Clone)");
		Assert.Equal((10, false), (Money, customer.isDie));
		Until(() => customer.isFinish && !customer.isPlay);
		Do("click Client(Clone)", "wait 0.1");
		// Only a customer that has finished and is not playing can be killed: 10 - 3 = 7, the "-3"
		// popup shows and the fall clip plays.
		Assert.Equal((7, "-3", "fall"), (Money, Get<TextMesh>("plusMinus(Clone)").text, customer.GetComponent<Animation>().clip));
		Until(() => !Engine.objects.Contains(customer.gameObject), 2.5f);
		// A killed customer never pays, so money stays at 7.
		Assert.Equal(7, Money);
	}

	[Fact]
	public void ShopSellsPCsUpToFiveTheACAndTheSatelliteGame()
	{
		Start("game", ("isFirst", 1), ("money", 2999));
		Do("press bttn_PCBuy", "wait 0.1");
		// 2999 is one short of a PC's 3000, so nothing is bought, pcunit stays 2 and the button
		// turns off.
		Assert.Equal((2, 2999, false), (PlayerPrefs.GetInt("pcunit"), Money, Get<Button>("bttn_PCBuy").enabled));
		PlayerPrefs.SetInt("money", 20000);
		Do("wait 0.1", "press bttn_PCBuy", "wait 0.1");
		Assert.Equal((3, 17000, true, true, false), (PlayerPrefs.GetInt("pcunit"), Money, Get("pc3").activeSelf, Get("client3").activeSelf, Get("pc4").activeSelf));
		// The third press finds five units and is refused: 17000 - 2 x 3000 = 11000.
		Do("press bttn_PCBuy", "wait 0.1", "press bttn_PCBuy", "wait 0.1", "press bttn_PCBuy", "wait 0.1");
		Assert.Equal((5, 11000, true, true), (PlayerPrefs.GetInt("pcunit"), Money, Get("pc5").activeSelf, Get("client5").activeSelf));
		Assert.Equal((false, Color.gray), (Get<Button>("bttn_PCBuy").enabled, Get<Image>("img_PCBuy").color));
		// The AC costs 5000 (11000 - 5000 = 6000) and then reads MAX. Starting the satellite game
		// leaves money unchanged.
		Do("press bttn_ac", "wait 0.1");
		Assert.Equal((6000, "MAX", true), (Money, Get<Text>("txt_ac").text, Get("obj_ac").activeSelf));
		Do("press bttn_satelitePlay", "wait 0.04");
		Assert.Equal(("hackSatelit", 6000), (Engine.loadedLevel, Money));
	}

	[Fact]
	public void HardwareFollowsItsPriceLadderToMaxAndSatelliteNeedsAHundred()
	{
		Start("game", ("isFirst", 1), ("money", 20000));
		Do("wait 0.1");
		// The five proc prices add up to 9600. After the fifth, the level is 5 and the button is
		// off.
		foreach (var price in new[] { 800, 1000, 1700, 2600, 3500 })
		{
			var before = Money;
			Assert.Equal(price.ToString(), Get<Text>("txt_proc").text);
			Do("press bttn_proc", "wait 0.1");
			Assert.Equal(before - price, Money);
		}
		Assert.Equal(("MAX", "5", false), (Get<Text>("txt_proc").text, Get<Text>("txt_valProc").text, Get<Button>("bttn_proc").enabled));
		PlayerPrefs.SetInt("money", 99);
		// At 99 no hardware sells, and the satellite game does not load.
		Do("wait 0.1", "press bttn_proc", "press bttn_vga", "press bttn_satelitePlay", "wait 0.1");
		Assert.Equal((99, 5, 0, "game"), (Money, PlayerPrefs.GetInt("proc"), PlayerPrefs.GetInt("vga"), Engine.loadedLevel));
	}

	[Fact]
	public void CollectorTakesFiveAtTheBankAndClicksWearItDown()
	{
		LoadGame(new[] { "small" }, ("pcunit", 5), ("money", 1000));
		Do("wait 0.04");
		// With ae at 0 the laser takes no part, so only the bank visit and clicks change money and
		// health.
		Get<laserHealth>("scripts").ae = 0;
		var collector = Spawned<Pengutang>("Pengutang(Clone)");
		Until(() => Money < 1000);
		Assert.Equal((995, "-5", false), (Money, Get<TextMesh>("plusMinus(Clone)").text, collector.isCome));
		Do("wait 1.1");
		// Having taken its money, the collector heads for Exit at (10, 0, 0).
		Assert.Equal(new Vector3(10, 0, 0), collector.GetComponent<NavMeshAgent>().destination);
		Do("click Pengutang(Clone)");
		// One click takes 2 of the 10 health and pays back 1, so 995 becomes 996.
		Assert.Equal((996, 8f, "+1"), (Money, collector.health, Get<TextMesh>("plusMinus(Clone)").text));
		// Four more clicks bring health to 0 and money back to 1000, and the collector falls.
		Do("click Pengutang(Clone)", "click Pengutang(Clone)", "click Pengutang(Clone)", "click Pengutang(Clone)", "wait 0.1");
		Assert.Equal((1000, "fall"), (Money, collector.GetComponent<Animation>().clip));
		Until(() => !Engine.objects.Contains(collector.gameObject), 2.5f);
	}

	[Fact]
	public void LargeCollectorTakesAHundredAndTheLaserCostsItLess()
	{
		LoadGame(new[] { "large" }, ("pcunit", 5), ("money", 1000));
		var collector = Spawned<Pengutang>("PengutangLarge(Clone)");
		Until(() => collector.health < 30);
		// The laser takes 10 off the large collector's 30 and is left at 5 ae. The collector still
		// reaches the bank and takes 100.
		Assert.Equal((20f, 5f), (collector.health, Get<laserHealth>("scripts").ae));
		Until(() => Money < 1000);
		Assert.Equal((900, "-100", false), (Money, Get<TextMesh>("plusMinus(Clone)").text, collector.isCome));
	}

	[Fact]
	public void LaserStopsASmallCollectorThenIsBoughtAgain()
	{
		LoadGame(new[] { "small" }, ("pcunit", 5), ("money", 500));
		var collector = Spawned<Pengutang>("Pengutang(Clone)");
		Until(() => Get<laserHealth>("scripts").ae <= 0);
		Assert.Equal(0f, collector.health);
		Until(() => !Engine.objects.Contains(collector.gameObject), 2.5f);
		// A used-up laser shows Dead, hides the laser and offers it again for 100. At 99 the
		// purchase is refused; 500 - 100 = 400.
		Assert.Equal((500, true, false, "100K"), (Money, Get("Dead").activeSelf, Get("laser").activeSelf, Get<Text>("txt_laser").text));
		PlayerPrefs.SetInt("money", 99);
		Do("press bttn_laser", "wait 0.1");
		Assert.Equal((99, false), (Money, Get("laser").activeSelf));
		PlayerPrefs.SetInt("money", 500);
		Do("press bttn_laser", "wait 0.1");
		Assert.Equal((400, true, "MAX", false), (Money, Get("laser").activeSelf, Get<Text>("txt_laser").text, Get<Button>("bttn_laser").enabled));
	}

	[Fact]
	public void StoreSellsDotaWhenHardwareAndMoneyAllowAndItsLibraryOpensIt()
	{
		Start("game", ("isFirst", 1), ("money", 1000));
		Do("press bttn_dota", "wait 0.1");
		// Without hardware the Dota button is off and gray. All three parts at 1 turn it on, and
		// ram back at 0 turns it off again.
		Assert.Equal((false, Color.gray, 0), (Get<Button>("bttn_dota").enabled, Get<Image>("img_dota").color, PlayerPrefs.GetInt("dota")));
		foreach (var part in new[] { "proc", "vga", "ram" }) PlayerPrefs.SetInt(part, 1);
		Do("wait 0.1");
		Assert.Equal((true, Color.white), (Get<Button>("bttn_dota").enabled, Get<Image>("img_dota").color));
		PlayerPrefs.SetInt("ram", 0);
		Do("wait 0.1", "press bttn_dota", "wait 0.1");
		Assert.Equal((false, Color.gray, 1000), (Get<Button>("bttn_dota").enabled, Get<Image>("img_dota").color, Money));
		PlayerPrefs.SetInt("ram", 1);
		Do("wait 0.1", "press bttn_dota", "wait 0.1");
		Assert.Equal((0, "BOUGHT", true, false), (Money, Get<Text>("txt_dota").text, Get("obj_detaLib").activeSelf, Get<Button>("bttn_dotaLib").enabled));
		// With no money left after buying, the library button does not load Dota. With 1000 it
		// does, and charges all 1000.
		Do("press bttn_dotaLib", "wait 0.04");
		Assert.Equal("game", Engine.loadedLevel);
		PlayerPrefs.SetInt("money", 1000);
		Do("press stem", "wait 0.04", "press bttn_dotaLib", "wait 0.04");
		Assert.Equal(("dota", 0), (Engine.loadedLevel, Money));
		Do("wait 1");
		Assert.InRange(Get<Slider>("bar").value, 0.35f, 0.45f);
	}

	[Fact]
	public void CsNeedsLevelTwoAndTheTabsSwitchTheirViews()
	{
		Start("game", ("isFirst", 1), ("money", 3000), ("proc", 1), ("vga", 2), ("ram", 2));
		// proc at 1 is below CS's level 2, so the button stays off and money stays 3000.
		Do("press bttn_cs", "wait 0.1");
		Assert.Equal((false, 3000), (Get<Button>("bttn_cs").enabled, Money));
		PlayerPrefs.SetInt("proc", 2);
		Do("wait 0.1");
		// 1499 is one short of the 1500 price.
		PlayerPrefs.SetInt("money", 1499);
		Do("wait 0.1", "press bttn_cs", "wait 0.1");
		Assert.Equal((false, 1499), (Get<Button>("bttn_cs").enabled, Money));
		PlayerPrefs.SetInt("money", 3000);
		Do("wait 0.1", "press bttn_cs", "wait 0.1");
		Assert.Equal((1500, "BOUGHT", true), (Money, Get<Text>("txt_cs").text, Get("obj_csLib").activeSelf));
		Assert.Equal((true, false), (Get("obj_store").activeSelf, Get("obj_tour").activeSelf));
		// Each tab turns its own view on and its partner's off, with the labels turning white and
		// gray.
		Do("press tab_tour", "press tab_aktifiti", "wait 0.1");
		Assert.Equal((false, true, Color.gray, Color.white), (Get("obj_store").activeSelf, Get("obj_tour").activeSelf, Get<Text>("txt_store").color, Get<Text>("txt_tour").color));
		Assert.Equal((false, true, Color.gray, Color.white), (Get("obj_hw").activeSelf, Get("obj_act").activeSelf, Get<Text>("txt_hardware").color, Get<Text>("txt_aktifiti").color));
		Do("press stem", "wait 0.04", "press bttn_csLib", "wait 1.1");
		Assert.Equal(("cs", 0, 59), (Engine.loadedLevel, Money, Get<CsGoSys>("Script").val_time));
	}
}
