// The scenes, built in code from only the objects that the scripts look up, bind or click, named as
// the scripts name them. No art and no sound files: AudioClips are named placeholders.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	public static void Register()
	{
		// The loading scene holds only a LoadLevel with a two-second delay. The menu test expects
		// it still on "loading" at 1.8 s and moved on by 2.1 s.
		Engine.scenes["loading"] = () => new GameObject("loading").AddComponent<LoadLevel>().delay = 2;
		Engine.scenes["intro"] = IntroScene;
		Engine.scenes["game"] = GameScene;
		Engine.scenes["hackSatelit"] = HackSatelitScene;
		Engine.scenes["dota"] = DotaScene;
		Engine.scenes["cs"] = CsScene;
	}

	/// <summary>
	/// Each placed object sits at height 0, at the given x and z, with the given tag.
	/// </summary>
	static GameObject Place(string name, float x, float z, string tag)
	{
		var o = new GameObject(name) { tag = tag };
		o.transform.position = new Vector3(x, 0, z);
		return o;
	}

	/// <summary>Gives each unset UI field (Text, Image, Button, Slider, GameObject) an object named
	/// after the field, an inactive one for a GameObject, and each unset AudioClip a placeholder.</summary>
	static T Bind<T>(T script) where T : Component
	{
		// Only null fields are filled, so values a scene sets before Bind are kept. A UI component
		// lands on a new object named after its field, which is how the tests and the host find
		// it, e.g. "bttn_PCBuy".
		foreach (var f in script.GetType().GetFields().Where(f => f.GetValue(script) == null))
			if (f.FieldType == typeof(GameObject)) f.SetValue(script, new GameObject(f.Name) { activeSelf = false });
			else if (f.FieldType == typeof(AudioClip)) f.SetValue(script, new AudioClip { name = f.Name });
			else if (f.FieldType.Namespace == "UnityEngine.UI") f.SetValue(script, new GameObject(f.Name).AddComponent(f.FieldType));
		return script;
	}

	static Button Button(string name, Action call)
	{
		var button = new GameObject(name).AddComponent<Button>();
		button.AddListener(call);
		return button;
	}

	/// <summary>A button on the object that pays or charges value, then loads level.</summary>
	static GameObject Rewarded(GameObject o, string level, bool isMinus, int value)
	{
		// An existing Button, such as one Bind made for a library field, gets the listener.
		// Otherwise a new one is added.
		var load = o.AddComponent<LoadLevelRewarded>();
		(load.level, load.isMinus, load.value) = (level, isMinus, value);
		(o.GetComponent<Button>() ?? o.AddComponent<Button>()).AddListener(load.OnLoad);
		return o;
	}

	/// <summary>A win or game-over panel, hidden at start, whose button goes back to "game".</summary>
	static GameObject Back(string panel, int reward) => Rewarded(new GameObject(panel) { activeSelf = false }, "game", false, reward);

	static GameObject Number(string text, bool isPC = false)
	{
		// Engine.Prefab takes the object out of the scene, so it serves only as a template. Its
		// Instantiate copies are named "plusMinus(Clone)", the name the tests read back.
		var o = Engine.Prefab(new GameObject("plusMinus"));
		o.AddComponent<TextMesh>().text = text;
		o.AddComponent<PlusMinus>().isPC = isPC;
		return o;
	}

	/// <summary>A prefab with what customers and collectors use: Animation, NavMeshAgent, BoxCollider
	/// and an AudioSource that their death turns on.</summary>
	static GameObject Walker(string name)
	{
		var o = Engine.Prefab(new GameObject(name));
		o.AddComponent<Animation>();
		o.AddComponent<NavMeshAgent>();
		o.AddComponent<BoxCollider>();
		o.AddComponent<AudioSource>().enabled = false;
		return o;
	}

	static void IntroScene()
	{
		// toPos at x = 5 is juned's goal, and the fade starts fully clear. The intro test expects
		// juned between x 0.1 and 4.9 after 2 s.
		var toPos = Place("toPos", 5, 0, "Untagged");
		var fade = new GameObject("fade").AddComponent<SpriteRenderer>();
		fade.color = new Color(0, 0, 0, 0);
		foreach (var name in new[] { "juned", "background" })
		{
			var o = new GameObject(name);
			var script = o.AddComponent<intro>();
			(script.isJuned, script.waitTime, script.toPos, script.fade) = (name == "juned", 1, toPos.transform, fade);
			// Both objects run intro, told apart by isJuned, and only juned gets an Animator.
			if (script.isJuned) o.AddComponent<Animator>();
		}
	}

	static void GameScene()
	{
		// Every game-wide script shares the object "scripts", which the tests look up by that
		// name.
		var scripts = new GameObject("scripts");
		var pause = scripts.AddComponent<Pause>();
		var tutorial = scripts.AddComponent<introgame>();
		var laser = scripts.AddComponent<laserHealth>();
		var pajak = scripts.AddComponent<Pajak>();
		var money = scripts.AddComponent<MoneyScript>();
		var store = scripts.AddComponent<shop>();
		var staim = scripts.AddComponent<Staim>();
		var quit = scripts.AddComponent<OnQuit>();
		Button("resume", pause.OnResume);
		Button("stem", pause.stem);
		Button("shop", pause.shop);
		Button("quit", quit.Quit);
		tutorial.lanjutButton = Button("lanjutButton", tutorial.lanjut).gameObject;
		tutorial.endButton = Button("endButton", tutorial.end).gameObject;
		// The tutorial test expects this button shown, and lanjutButton hidden, after the fourth
		// page turn.
		tutorial.endButton.SetActive(false);
		(tutorial.text0, tutorial.text1, tutorial.text2, tutorial.text3, tutorial.text4) = (
			"Customers play at your PCs and pay at the bill.",
			"Clicking a customer who is not playing costs 3 and kills it.",
			"Buy PCs, hardware and an AC in the shop.",
			"Debt collectors come for the bank: click them, the laser stops them.",
			"Games from the store open mini-games. Good luck!");
		pajak.increaseSpeed = 0.01f;

		// Five PC slots lie in a row at z = 3n - 1 (2, 5, 8, 11, 14). Each has its own customer
		// prefab naming that PC as target, look-at point and PC, and a spawner at x = -10.
		for (int n = 1; n <= 5; n++)
		{
			var pc = Place("pc" + n, 0, 3 * n - 1, "pc");
			pc.AddComponent<BoxCollider>();
			var getMoney = pc.AddComponent<GetMoney>();
			getMoney.plusNum = Number("+3", true);
			Bind(getMoney);
			var client = Walker("Client");
			var customer = client.AddComponent<Client>();
			customer.targetName = customer.lookAtName = customer.PCName = pc.name;
			customer.actualPlayingTime = 5;
			customer.minusMinor = Number("-3");
			var spawner = Place("client" + n, -10, 0, "Untagged");
			spawner.AddComponent<ClientSpawner>().client = client;
			// PCs 1 and 2 are open from the start. Slots 3 to 5 are handed to the shop through its
			// fields named pc3 to client5 and stay inactive until bought.
			if (n < 3) continue;
			typeof(shop).GetField(pc.name).SetValue(store, pc);
			typeof(shop).GetField(spawner.name).SetValue(store, spawner);
			pc.SetActive(false);
			spawner.SetActive(false);
		}
		// The bill and laser colliders are 40 deep along z, so each spans the whole PC row from z
		// = 2 to z = 14.
		Place("bill", 8, 0, "bill").AddComponent<BoxCollider>().size = new Vector3(1, 1, 40);
		Place("Exit", 10, 0, "exit").AddComponent<BoxCollider>();
		Place("bank", 0, -10, "bank").AddComponent<BoxCollider>();
		laser.obj_laser = Place("laser", -5, 0, "laser");
		laser.obj_laser.AddComponent<BoxCollider>().size = new Vector3(1, 1, 40);
		store.rampokSpawn = Place("rampokSpawn", -10, 0, "Untagged");
		store.rampokSpawn.SetActive(false);
		// Both collector spawners share rampokSpawn, small first and large second, and the tests
		// pick them by that index. The small one has 10 health and a "-5" popup; the large one has
		// 30 and "-100".
		foreach (var isLarge in new[] { false, true })
		{
			var prefab = Walker(isLarge ? "PengutangLarge" : "Pengutang");
			var collector = prefab.AddComponent<Pengutang>();
			(collector.isLarge, collector.health) = (isLarge, isLarge ? 30 : 10);
			collector.minus = Number(isLarge ? "-100" : "-5");
			collector.plusMinor = Number("+1");
			store.rampokSpawn.AddComponent<ClientSpawner>().client = prefab;
		}

		store.color_active = staim.color_active = Color.white;
		store.color_inactive = staim.color_inactive = Color.gray;
		// Dota needs level 1 in proc, vga and ram and costs 1000. CS needs level 2 in each and
		// costs 1500.
		staim.min_dotaProc = staim.min_dotaVGA = staim.min_dotaRAM = 1;
		staim.min_csProc = staim.min_csVGA = staim.min_csRAM = 2;
		(staim.price_dota, staim.price_cs) = (1000, 1500);
		// Bind runs after the fields set above, so they survive. It must also come before the
		// AddListener calls below, which use buttons that Bind creates.
		foreach (var script in new Component[] { pause, tutorial, laser, pajak, money, store, staim }) Bind(script);
		Button("tab_hardware", () => store.setTab(0));
		Button("tab_aktifiti", () => store.setTab(1));
		store.bttn_PCBuy.AddListener(store.PCBuy);
		store.bttn_proc.AddListener(() => store.hwBuy(0));
		store.bttn_vga.AddListener(() => store.hwBuy(1));
		store.bttn_ram.AddListener(() => store.hwBuy(2));
		store.bttn_ac.AddListener(store.buyAC);
		store.bttn_satelitePlay.AddListener(store.hackSatelit);
		laser.bttn_laser.AddListener(laser.OnBuyLaser);
		Button("tab_store", () => staim.setTab(0));
		Button("tab_tour", () => staim.setTab(1));
		staim.bttn_dota.AddListener(() => staim.buyGame(0));
		staim.bttn_cs.AddListener(() => staim.buyGame(1));
		// The store test sees 1000 taken when this button loads "dota".
		Rewarded(staim.bttn_dotaLib.gameObject, "dota", true, 1000);
		Rewarded(staim.bttn_csLib.gameObject, "cs", true, 1500);
	}

	static void HackSatelitScene()
	{
		var progress = new GameObject("progressBar").AddComponent<Image>();
		// The progress bar starts empty and there are three lives. A win pays 500 on the way back
		// to "game".
		progress.fillAmount = 0;
		var life = new GameObject("scripts").AddComponent<Life>();
		(life.life, life.progressBar, life.tutor) = (3, progress, new GameObject("tutor"));
		(life.win, life.gameOver) = (Back("win", 500), Back("gameOver", 0));
		Bind(life);
		var o = new GameObject("hack");
		o.AddComponent<AudioSource>();
		var hack = o.AddComponent<HackSatelit>();
		(hack.progressBar, hack.signal) = (progress, new GameObject("signal").AddComponent<SpriteRenderer>());
		(hack.green, hack.red) = (Color.green, Color.red);
		(hack.weak, hack.medium, hack.strong, hack.veryStrong) = (Color.red, new Color(1, 0.5f, 0), new Color(1, 1, 0), Color.green);
		Bind(hack);
		Button("tap", hack.OnClick);
	}

	static void DotaScene()
	{
		new GameObject("Main Camera").AddComponent<AudioSource>();
		var bar = new GameObject("bar").AddComponent<Slider>();
		// The bar starts at 0.5, and the store test expects it between 0.35 and 0.45 one second
		// in. A bubble is red when its name starts with "red".
		bar.value = 0.5f;
		var system = new GameObject("system").AddComponent<dotaSystem>();
		(system.bar, system.obj_win, system.obj_go) = (bar, Back("obj_win", 2000), Back("obj_go", 0));
		foreach (var name in new[] { "red1", "red2", "blue1", "blue2" })
		{
			var o = new GameObject(name);
			o.AddComponent<BoxCollider>();
			var bubble = o.AddComponent<Bubble>();
			(bubble.bar, bubble.isRed) = (bar, name.StartsWith("red"));
			Bind(bubble);
		}
	}

	static void CsScene()
	{
		new GameObject("Main Camera").AddComponent<AudioSource>();
		var system = new GameObject("Script").AddComponent<CsGoSys>();
		(system.win, system.lose, system.draw) = (Back("win", 3000), Back("lose", 0), Back("draw", 0));
		Bind(system);
		for (int n = 1; n <= 3; n++)
		{
			var o = new GameObject("soldier" + n);
			o.AddComponent<SpriteRenderer>();
			o.AddComponent<BoxCollider>();
			Bind(o.AddComponent<soldier>());
		}
	}
}
