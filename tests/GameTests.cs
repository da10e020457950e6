using UnityEngine;
using Xunit;
using static Scenes;

// The engine stand-in's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test loads the scenes that the example registers and plays frames through them.</summary>
public class GameTests
{
	static GameMgr Load(int scene, int level = 1, int best = 0)
	{
		Scenes.Register();
		// Seeded before the load is requested, so the values are in place before the new scene's
		// behaviours start.
		PlayerPrefs.SetInt("Level", level);
		for (int i = 1; i <= 3; i++)
		{
			PlayerPrefs.SetInt("Best" + i, best);
		}
		Application.LoadLevel(scene);
		Play(0.5f);
		// The menu has no GameManager, so scene 0 gives null.
		return scene == 0 ? null : Find<GameMgr>("GameManager");
	}

	static void Play(float seconds, float frame = 0.25f)
	{
		// Frames are counted by summing t, rounded up: Play(14.5f) runs 58 frames of 0.25 s, and
		// Play(0.1f) still runs one.
		for (float t = 0f; t < seconds; t += frame)
		{
			Application.PlayFrame(frame);
		}
	}

	static void Touch(string name)
	{
		GameObject.Find("Player").SendMessage("OnCollisionEnter", new Collision(GameObject.Find(name)));
	}

	static GameObject Launch(string target)
	{
		Collider hit = Find<Collider>(target);
		// The rocket is placed on the target and the contact is reported at once, before any frame
		// runs.
		GameObject rocket = (GameObject)Object.Instantiate(Find<LaunchRocket>("Player").rocketPrefab, hit.transform.position, Quaternion.identity);
		rocket.SendMessage("OnTriggerEnter", hit);
		return rocket;
	}

	[Theory, InlineData(1), InlineData(2), InlineData(3)]
	public void MenuOpensTheStoredLevelsWithTheirBestTimes(int level)
	{
		Load(0, level, 125);
		Assert.Equal("Best 02:05", Find<UILabel>("Best1").text);
		for (int i = 2; i <= 3; i++)
		{
			// A level above the stored one is expected disabled, with its lock shown and its best
			// label not found.
			Assert.Equal(level >= i, Find<UIButton>("Level" + i + "Button").isEnabled);
			Assert.Equal(level < i, (bool)GameObject.Find("Lock" + i));
			Assert.Equal(level >= i ? "Best 02:05" : null, GameObject.Find("Best" + i)?.GetComponent<UILabel>().text);
		}
	}

	[Fact]
	public void LevelSelectGoesThroughLoading()
	{
		Load(0);
		Click("Level2Button");
		Play(0.5f);
		Assert.Equal(0, Application.loadedLevel);
		Click("Level1Button");
		Play(0.25f);
		// Index 4 is the Loading scene, which is expected to hand over to level 1 a frame later.
		Assert.Equal(4, Application.loadedLevel);
		Play(0.25f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void LinksOpenTheStoreAndPrivacyPages()
	{
		Load(0);
		System.IO.StringWriter output = new System.IO.StringWriter();
		System.Console.SetOut(output);
		Click("MoreGames");
		Click("Privacy");
		Assert.Contains("open https://play.google.com/store/apps/developer?id=examplestudio", output.ToString());
		Assert.Contains("open https://studio.example/racingmadness", output.ToString());
	}

	[Fact]
	public void TimeAndNewsLabelsFollowTheGame()
	{
		GameMgr game = Load(1);
		Play(0.5f);
		Assert.Equal("00:00", game.timelabel.text);
		// With the load's 0.5 s and the 0.5 s above, 65.25 s have been played; 65 whole seconds
		// show as 01:05.
		Play(64.25f);
		Assert.Equal("01:05", game.timelabel.text);
		Assert.Equal("5 Police cars were involved in hunting for Bank Robbers", game.newslabel.text);
	}

	[Fact]
	public void PoliceCarsSpawnUpToTheCapWhileThePlayerLives()
	{
		GameMgr game = Load(1);
		Play(14.5f);
		Assert.Equal(2, game.currentAIcarnum);
		Play(0.25f);
		Assert.Equal(4, game.currentAIcarnum);
		Play(30f);
		Assert.Equal(5, game.currentAIcarnum);
		Touch("PoliceCar(Clone)");
		// Lowered after the crash, the count is expected to stay put with the player gone.
		game.currentAIcarnum = 3;
		Play(15f);
		Assert.Equal(3, game.currentAIcarnum);
	}

	[Fact]
	public void GasPickupShowsTheArrowAndFillsTheGauge()
	{
		GameMgr game = Load(1);
		Play(30f);
		GameObject pickup = GameObject.Find("GasPickup(Clone)");
		Transform arrow = game.targetarrow.transform;
		Vector3 aim = pickup.transform.position - arrow.position;
		// Equals compares positions exactly, so the pickup must stand on a gas point.
		Assert.Contains(game.gaspoint, p => p.transform.position.Equals(pickup.transform.position));
		Assert.True(arrow.gameObject.activeSelf);
		// The arrow's forward must match the unit vector toward the pickup to within 0.001.
		Assert.True((arrow.forward - aim * (1f / aim.magnitude)).magnitude < 0.001f);
		GameObject.Find("GasTrigger").SendMessage("OnTriggerEnter", Find<Collider>("Player"));
		Play(0.25f);
		Assert.Equal(1f, game.gasprocess.value);
		Assert.False(arrow.gameObject.activeSelf);
		Assert.False((bool)pickup);
		Play(30f);
		Assert.True((bool)GameObject.Find("GasPickup(Clone)"));
	}

	[Fact]
	public void RocketsLeaveDirtOnGroundAndExplodeOnPolice()
	{
		Load(1);
		Rigidbody police = Find<Rigidbody>("PoliceCar(Clone)");
		Launch("Ground");
		// Find returns the first active match in creation order, which is the first spawned police
		// car's collider, the same car as police above.
		GameObject rocket = Launch("AICollider");
		Play(0.5f);
		Assert.True(GameObject.Find("Dirt(Clone)") && GameObject.Find("Fire(Clone)"));
		Assert.False((bool)rocket);
		Assert.NotEqual(0f, police.velocity.magnitude);
	}

	[Fact]
	public void OnlyAPoliceCarCrashesThePlayer()
	{
		GameMgr game = Load(1);
		GameObject player = GameObject.Find("Player");
		Touch("Ground");
		Touch("Wheel");
		Assert.True(player.activeSelf);
		Touch("PoliceCar(Clone)");
		Assert.True(game.isplayerdie);
		Assert.False(player.activeSelf);
		Play(0.25f);
		Rigidbody door = Find<Rigidbody>("Door");
		Vector3 pushed = door.velocity;
		Play(0.25f);
		Assert.NotEqual(pushed, door.velocity);
		Play(3f);
		Assert.False((bool)GameObject.Find("Bang(Clone)"));
	}

	[Theory, InlineData(false), InlineData(true)]
	public void WreckPushesPartsWithABodyAndDetachesUnlessToldNot(bool destroyChildren)
	{
		Load(1);
		Find<CrashDetect>("Player").crashedCarPrefab.GetComponent<DestroyObject>().destroyChildren = destroyChildren;
		Touch("PoliceCar(Clone)");
		Play(15.25f);
		GameObject chassis = GameObject.Find("Chassis");
		Assert.False((bool)GameObject.Find("Door"));
		// With destroyChildren true the chassis is expected still parented; otherwise it is
		// detached from the wreck.
		Assert.Equal(destroyChildren, chassis.transform.parent != null);
		Play(5f);
		Assert.Equal(!destroyChildren, (bool)chassis);
	}

	[Fact]
	public void ExplosionPushesABodyWithTwoCollidersOnce()
	{
		Load(1);
		// The probe and the player both stand at the origin, 3 units from the explosion. The
		// player's Rigidbody is reached by two colliders, its own and Wheel's, so equal velocities
		// are expected to show one push.
		Rigidbody probe = new GameObject("Probe").AddComponent<Rigidbody>();
		probe.gameObject.AddComponent<Collider>();
		Object.Instantiate(Find<LaunchRocket>("Player").rocketPrefab.GetComponent<Rocket>().virtulexplosion, new Vector3(0f, 0f, 3f), Quaternion.identity);
		Play(0.5f);
		Assert.NotEqual(0f, probe.velocity.magnitude);
		Assert.Equal(probe.velocity, Find<Rigidbody>("Player").velocity);
	}

	[Fact]
	public void ReenabledDirtLivesItsTimeAgain()
	{
		Load(1);
		Launch("Ground");
		Play(8f);
		GameObject dirt = GameObject.Find("Dirt(Clone)");
		dirt.SetActive(false);
		// Reactivating calls OnEnable again through Wake; the dirt is then expected to last 8 s
		// more and be gone within 3 s after that.
		dirt.SetActive(true);
		Play(8f);
		Assert.True((bool)dirt);
		Play(3f);
		Assert.False((bool)dirt);
	}

	[Fact]
	public void GameOverSavesTheBestUnlocksLevel2AndShowsPanelsAndAnAd()
	{
		GameMgr game = Load(1);
		Play(60.75f);
		Touch("PoliceCar(Clone)");
		Play(5f);
		Assert.Equal(61, PlayerPrefs.GetInt("Best1"));
		Assert.Equal(2, PlayerPrefs.GetInt("Level"));
		Assert.All(new[] { game.gameoverPanel, game.menuPanel, game.messagePanel }, p => Assert.Equal(default, p.transform.position));
		GoogleMobileADScript ads = Find<GoogleMobileADScript>("GoogleADMob");
		// Exactly one of the two is expected: an interstitial shown, or the banner still showing.
		Assert.True(ads.interstitials == 1 ^ ads.GetBanner().shown);
	}

	/// <summary>
	/// Rows: a stored 100 s beats a 59 s run, so 100 stays and the level stays 1; on level 2 a 90 s
	/// run unlocks level 3; level 3 has no level beyond it.
	/// </summary>
	[Theory]
	[InlineData(1, 1, 100, 59, 100, 1)]
	[InlineData(1, 3, 0, 70, 70, 3)]
	[InlineData(2, 2, 0, 90, 90, 3)]
	[InlineData(3, 3, 0, 10, 10, 3)]
	public void BestIsKeptOnlyWhenBeatenAndUnlockingGoesOnFromThePreviousLevel(int scene, int level, int best, float survived, int newBest, int newLevel)
	{
		Load(scene, level, best);
		Play(survived - 0.25f);
		Touch("PoliceCar(Clone)");
		Play(2.5f);
		Assert.Equal(newBest, PlayerPrefs.GetInt("Best" + scene));
		Assert.Equal(newLevel, PlayerPrefs.GetInt("Level"));
	}

	[Fact]
	public void RetryRestartsTheLevel()
	{
		Load(1);
		Play(10f);
		Click("RetryButton");
		Play(0.25f);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal("00:00", Find<GameMgr>("GameManager").timelabel.text);
		Assert.True(GameObject.Find("Player").activeSelf);
	}

	[Fact]
	public void BannerIsHiddenAtStartByCloseADSAndGameMgr()
	{
		Load(1);
		GoogleMobileADScript.BannerView banner = Find<GoogleMobileADScript>("GoogleADMob").GetBanner();
		// Four frames of 0.125 s; the banner is expected hidden only from the fifth frame.
		Play(0.5f, 0.125f);
		Assert.True(banner.shown);
		Play(0.125f, 0.125f);
		Assert.False(banner.shown);
		banner.Show();
		Play(0.125f, 0.125f);
		Assert.False(banner.shown);
	}

	[Fact]
	public void BalloonFloatsAndTrainLoops()
	{
		Load(1);
		Transform balloon = GameObject.Find("Balloon").transform, train = GameObject.Find("Train").transform;
		float y = balloon.position.y;
		Play(0.25f);
		Assert.NotEqual(y, balloon.position.y);
		Assert.InRange(balloon.position.y, 4.9f, 5.1f);
		Assert.Equal(9900f, train.position.x);
		Play(0.25f);
		Assert.Equal(10566f, train.position.x);
	}

	[Fact]
	public void FpsLabelShowsTheSmoothedFrameTime()
	{
		Load(1);
		Play(25f);
		// A steady 0.25 s frame is 250 ms, or 4 frames per second.
		Assert.Equal("250.0 ms (4 fps)", GUI.drawn[0]);
	}
}
