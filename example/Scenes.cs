// Does Unity's part for the game: registers its scenes in build order and builds each in code,
// with the objects, names, tags and prefabs that the scripts look for. Prefabs wait under an
// inactive "Prefabs" object, so they neither run nor are found.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		// The list order is the build order that LoadLevel(int) uses: 0 Menu, 1 to 3 Level1 to
		// Level3 (all three built by Level), and 4 Loading.
		Application.scenes = new List<(string, Action)> { ("Menu", Menu), ("Level1", Level), ("Level2", Level), ("Level3", Level), ("Loading", () => Make<Loading>("Loading")) };
	}

	public static T Find<T>(string name)
	{
		// Throws NullReferenceException when no active object has the name, and gives null when
		// the object has no component of that type.
		return GameObject.Find(name).GetComponent<T>();
	}

	/// <summary>Reports a click where NGUI's input would.</summary>
	public static void Click(string name)
	{
		Console.WriteLine("click " + name);
		// SendMessage reaches private methods, so UIButton's OnClick runs and calls onClick unless
		// the button is disabled.
		GameObject.Find(name).SendMessage("OnClick");
	}

	static GameObject Make(string name, Vector3 position = default, Transform parent = null, string tag = "Untagged")
	{
		GameObject g = new GameObject(name);
		g.tag = tag;
		g.transform.parent = parent;
		// Set after the parent, so it is taken as a world position and stored as an offset from
		// that parent.
		g.transform.position = position;
		return g;
	}

	static T Make<T>(string name, Vector3 position = default, Transform parent = null, string tag = "Untagged") where T : Component, new()
	{
		// AddComponent runs Awake and OnEnable at once only on an active object; under the
		// inactive "Prefabs" they wait until a copy is woken.
		return Make(name, position, parent, tag).AddComponent<T>();
	}

	/// <summary>Slides in from where it stands to the goal when played.</summary>
	static T Tween<T>(T widget, Vector3 to) where T : Component
	{
		TweenPosition tween = widget.gameObject.AddComponent<TweenPosition>();
		// The tween starts from where the widget stands now, so place the widget before calling
		// this; nothing moves until PlayForward is called. Example: Level1Button slides from (-10,
		// 1, 0) to (0, 1, 0) over 0.5 s.
		tween.from = widget.transform.position;
		tween.to = to;
		tween.duration = 0.5f;
		return widget;
	}

	static UIButton Button(string name, string scene, Vector3 position, Transform parent = null)
	{
		UIButton button = Make<UIButton>(name, position, parent);
		LoadScene load = button.gameObject.AddComponent<LoadScene>();
		load.scenename = scene;
		button.onClick = load.loadscene;
		return button;
	}

	static void Menu()
	{
		// The fields are filled in the frame the scene is built, before StartScene's Start can run
		// on the next frame.
		StartScene menu = Make<StartScene>("StartScene");
		menu.scene1 = Tween(Button("Level1Button", "Level1", new Vector3(-10f, 1f, 0f)), new Vector3(0f, 1f, 0f));
		menu.scene2 = Tween(Button("Level2Button", "Level2", new Vector3(-10f, 2f, 0f)), new Vector3(0f, 2f, 0f));
		menu.scene3 = Tween(Button("Level3Button", "Level3", new Vector3(-10f, 3f, 0f)), new Vector3(0f, 3f, 0f));
		menu.lock2 = Make<UISprite>("Lock2");
		menu.lock3 = Make<UISprite>("Lock3");
		menu.best1 = Make<UILabel>("Best1");
		menu.best2 = Make<UILabel>("Best2");
		menu.best3 = Make<UILabel>("Best3");
		UIButton more = Make<UIButton>("MoreGames");
		more.onClick = more.gameObject.AddComponent<MoreGames>().getMoreGames;
		UIButton privacy = Make<UIButton>("Privacy");
		privacy.onClick = privacy.gameObject.AddComponent<startObject>().showprivate;
	}

	static void Level()
	{
		Make<GoogleMobileADScript>("GoogleADMob");
		Transform prefabs = Make("Prefabs").transform;
		// Deactivated before its children are made, so their behaviours are neither enabled nor
		// found; Instantiate copies them without this parent, so each copy is active.
		prefabs.gameObject.SetActive(false);

		GameObject police = Make<Rigidbody>("PoliceCar", default, prefabs, "Police").gameObject;
		police.AddComponent<Collider>();
		// The first child of the police car, which Program reaches as GetChild(0).
		Make<Collider>("AICollider", default, police.transform, "AICollider");
		GameObject gas = Make<GasParentsObject>("GasPickup", default, prefabs).gameObject;
		Make<GasObject>("GasTrigger", default, gas.transform).gameObject.AddComponent<Collider>();
		Explosion bang = Make<Explosion>("Bang", default, prefabs);
		bang.gameObject.AddComponent<TimedObjectDestroyer>().lifeTime = 3f;
		DestroyObject wreck = Make<DestroyObject>("CrashedCar", default, prefabs);
		wreck.delay = 20f;
		wreck.pushChildAmount = 50f;
		wreck.destroySound = new AudioClip { name = "crash" };
		// The crashed car stands at the origin here, so these world positions become the parts'
		// offsets, and every copy keeps them.
		Make<Rigidbody>("Door", new Vector3(1f, 0.5f, 0f), wreck.transform).gameObject.AddComponent<Collider>();
		Make<Rigidbody>("Hood", new Vector3(0f, 0.5f, 2f), wreck.transform).gameObject.AddComponent<Collider>();
		Make<Collider>("Chassis", default, wreck.transform);
		Rocket rocket = Make<Rocket>("Rocket", default, prefabs);
		rocket.gameObject.AddComponent<Collider>();
		rocket.dirtPrefab = Make<TimedObjectDestroyer>("Dirt", default, prefabs).gameObject;
		rocket.explosionPrefab = Make<TimedObjectDestroyer>("Fire", default, prefabs).gameObject;
		rocket.virtulexplosion = Make<Explosion>("VirtualExplosion", default, prefabs).gameObject;

		GameMgr manager = Make<GameMgr>("GameManager");
		manager.gasprocess = Make<UISlider>("GasGauge");
		manager.gasprocess.value = 0.5f;
		manager.newslabel = Make<UILabel>("News");
		manager.timelabel = Make<UILabel>("Time");
		manager.timelabel.text = "00:00";
		manager.gasbjectpreb = gas;
		manager.gaspoint = new[] { Make("GasPoint1", new Vector3(60f, 0f, 0f)), Make("GasPoint2", new Vector3(0f, 0f, -80f)) };
		manager.targetarrow = Make<Arrow>("Arrow", new Vector3(0f, 3f, 0f)).gameObject;
		// Each panel starts 10 units off and tweens to the origin when played.
		manager.gameoverPanel = Tween(Make<UIPanel>("GameoverPanel", new Vector3(0f, 10f, 0f)), default);
		manager.menuPanel = Tween(Make<UIPanel>("MenuPanel", new Vector3(0f, -10f, 0f)), default);
		manager.messagePanel = Tween(Make<UIPanel>("MessagePanel", new Vector3(10f, 0f, 0f)), default);
		// Made under the menu panel, so its world position follows the panel's as the panel
		// slides.
		Button("MenuButton", "Menu", default, manager.menuPanel.transform);
		UIButton retry = Make<UIButton>("RetryButton", default, manager.gameoverPanel.transform);
		retry.onClick = retry.gameObject.AddComponent<RetryButtonEvents>().playgame;

		CrashDetect crash = Make<CrashDetect>("Player", default, null, "Player");
		crash.psbang = bang.gameObject;
		crash.crashedCarPrefab = wreck.gameObject;
		GameObject player = crash.gameObject;
		LaunchRocket launcher = player.AddComponent<LaunchRocket>();
		launcher.rocketPrefab = rocket.gameObject;
		// The gun sits 1 up and 1 ahead of the player at the origin and, as its child, moves with
		// it.
		launcher.gun = Make("Gun", new Vector3(0f, 1f, 1f), player.transform);
		player.AddComponent<CarControllerV2>();
		player.AddComponent<Rigidbody>();
		player.AddComponent<Collider>();
		// Wheel's collider and the player's own both reach the player's Rigidbody through
		// attachedRigidbody, which walks up the parents.
		Make<Collider>("Wheel", new Vector3(1f, 0f, 1f), player.transform, "AudiWheel");
		Make<Collider>("Ground", new Vector3(0f, -1f, 0f), null, "Ground");
		for (int i = 0; i < 2; i++)
		{
			// i = 0 gives a spawner at (-50, 0, 100) and a police car at (-50, 0, 60); i = 1 gives
			// (50, 0, 100) and (50, 0, 60). The cars are copied at build time, so two exist from
			// the start.
			AIcarSpawn spawn = Make<AIcarSpawn>("AIcarSpawn" + i, new Vector3(100f * i - 50f, 0f, 100f));
			spawn.AIcarpreb = police;
			UnityEngine.Object.Instantiate(police, new Vector3(100f * i - 50f, 0f, 60f), Quaternion.identity);
		}

		TrainMove train = Make<TrainMove>("Train", new Vector3(10000f, 0f, 300f));
		train.moveUnitsPerSecond = new TrainMove.Vector3andSpace { value = new Vector3(-200f, 0f, 0f) };
		GameObject balloon = Make<Float>("Balloon", new Vector3(0f, 5f, 20f)).gameObject;
		balloon.AddComponent<FPSDisplay>();
		balloon.AddComponent<CloseADS>();
	}
}
