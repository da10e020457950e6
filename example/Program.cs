// The start: does Unity's part. Loads the scenes that Scenes registers, plays one session through
// the frame loop and reports contacts and clicks with SendMessage where Unity's physics or NGUI's
// input would, printing what a player would see.
using System;
using UnityEngine;
using static Scenes;

// Must run before the first PlayFrame, which builds a scene by its index in this list; index 0 is
// the menu.
Scenes.Register();
// Only records the request; the menu is built at the end of the next played frame, and its
// behaviours start one frame after that.
Application.LoadLevel(0);
Play(1f);
Console.WriteLine("== 1. The menu");
ShowMenu();
Click("MoreGames");
Click("Privacy");

Console.WriteLine("== 2. Level select");
// UIButton's OnClick does nothing while isEnabled is false, so a locked button leaves the loaded
// scene as it was.
Click("Level2Button");
Play(0.5f);
Console.WriteLine("locked level 2 clicked: scene " + Application.loadedLevel);
Click("Level1Button");
// One frame; the printed name comes from the list Scenes registered, where index 4 is "Loading"
// and 1 is "Level1".
Play(1f / 64);
Console.WriteLine("level 1 clicked: scene " + Application.scenes[Application.loadedLevel].name);
Play(1f / 64);
Console.WriteLine("then scene " + Application.scenes[Application.loadedLevel].name);

Console.WriteLine("== 3. Level 1");
// These references belong to the scene loaded now; a later load removes every object, and their
// bool conversion then turns false.
GameMgr manager = Find<GameMgr>("GameManager");
GoogleMobileADScript ads = Find<GoogleMobileADScript>("GoogleADMob");
Transform balloon = Find<Transform>("Balloon"), train = Find<Transform>("Train");
for (int second = 1; second <= 30; second++)
{
	Play(1f);
	// GUI.drawn holds the labels drawn by OnGUI in the last frame; indexing it throws if no label
	// was drawn.
	Console.WriteLine(manager.timelabel.text + " | " + manager.newslabel.text + " | banner " + (ads.GetBanner().shown ? "shown" : "hidden") + " | " + GUI.drawn[0] + " | balloon " + balloon.position + " | train " + train.position);
}

Console.WriteLine("== 4. Gas");
Play(0.25f);
// Instantiate adds "(Clone)" to the name, and Find skips the inactive prefab under "Prefabs", so
// this finds a spawned copy.
GameObject pickup = GameObject.Find("GasPickup(Clone)");
Console.WriteLine("gas pickup at " + pickup.transform.position + "; arrow shown: " + manager.targetarrow.activeSelf + ", facing " + manager.targetarrow.transform.forward + "; gauge " + manager.gasprocess.value);
// Stands in for physics: calls OnTriggerEnter on each behaviour of GasTrigger, passing the
// player's collider.
GameObject.Find("GasTrigger").SendMessage("OnTriggerEnter", Find<Collider>("Player"));
Play(0.25f);
// !pickup uses Object's bool conversion, so it is true once the pickup has been destroyed or
// removed.
Console.WriteLine("player takes it: gauge " + manager.gasprocess.value + ", pickup gone: " + !pickup + ", arrow shown: " + manager.targetarrow.activeSelf);
Play(30f);
Console.WriteLine("next pickup at " + GameObject.Find("GasPickup(Clone)").transform.position + " " + manager.timelabel.text);

Console.WriteLine("== 5. Rockets");
// The ground contact is reported at once, before any frame has run for the new rocket.
Launch(GameObject.Find("Gun").transform.position).SendMessage("OnTriggerEnter", Find<Collider>("Ground"));
Play(0.25f);
Console.WriteLine("rocket hits ground: dirt " + (bool)GameObject.Find("Dirt(Clone)"));
GameObject police = GameObject.Find("PoliceCar(Clone)");
// Two units toward -z from the police car; the contact passes the collider on the car's first
// child, which Scenes names "AICollider".
Launch(police.transform.position + new Vector3(0f, 0f, -2f)).SendMessage("OnTriggerEnter", police.transform.GetChild(0).GetComponent<Collider>());
Play(0.25f);
Console.WriteLine("rocket hits a police car: fire " + (bool)GameObject.Find("Fire(Clone)") + ", police car velocity " + police.transform.rigidbody.velocity);

Console.WriteLine("== 6. Crash");
GameObject player = GameObject.Find("Player");
player.SendMessage("OnCollisionEnter", new Collision(GameObject.Find("Ground")));
player.SendMessage("OnCollisionEnter", new Collision(GameObject.Find("Wheel")));
Console.WriteLine("touching Ground and AudiWheel: still driving " + player.activeSelf);
player.SendMessage("OnCollisionEnter", new Collision(police));
Play(0.25f);
Console.WriteLine("touching a police car: driving " + player.activeSelf + ", bang " + (bool)GameObject.Find("Bang(Clone)") + ", door velocity " + GameObject.Find("Door").transform.rigidbody.velocity);
Play(1.75f);
Console.WriteLine("game over: best " + PlayerPrefs.GetInt("Best1") + " s, levels open " + PlayerPrefs.GetInt("Level") + ", " + manager.newslabel.text);
Play(3f);
Console.WriteLine("panels: game over " + manager.gameoverPanel.transform.position + ", menu " + manager.menuPanel.transform.position + ", message " + manager.messagePanel.transform.position);
Console.WriteLine("ads: interstitials " + ads.interstitials + ", banner " + (ads.GetBanner().shown ? "shown" : "hidden"));
Play(15f);
Console.WriteLine("15 s later: door there " + (bool)GameObject.Find("Door") + ", crashed car there " + (bool)GameObject.Find("CrashedCar(Clone)"));

Console.WriteLine("== 7. Retry and back to the menu");
Click("RetryButton");
Play(1f / 64);
// The manager is found again, since the retry rebuilt the scene and removed the old objects.
Console.WriteLine("retry: scene " + Application.loadedLevel + ", time " + Find<GameMgr>("GameManager").timelabel.text);
Click("MenuButton");
Play(1f);
ShowMenu();

static void Play(float seconds)
{
	// Runs seconds × 64 frames, rounded up: Play(1f / 64) runs one frame, Play(0.25f) runs 16 and
	// Play(0.5f) runs 32.
	for (int frame = 0; frame < seconds * 64; frame++)
	{
		Application.PlayFrame(1f / 64);
	}
}

static GameObject Launch(Vector3 position)
{
	// The cast holds because Instantiate always returns the GameObject copy it makes.
	return (GameObject)UnityEngine.Object.Instantiate(Find<LaunchRocket>("Player").rocketPrefab, position, Quaternion.identity);
}

static void ShowMenu()
{
	foreach (int level in new[] { 1, 2, 3 })
	{
		// Find gives null for a missing or inactive label, and the bool conversion then prints
		// nothing for that level.
		GameObject best = GameObject.Find("Best" + level);
		Console.WriteLine("level " + level + ": " + (Find<UIButton>("Level" + level + "Button").isEnabled ? "open " : "locked ") + (best ? best.GetComponent<UILabel>().text : ""));
	}
}
