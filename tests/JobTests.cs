/*
 * Checks each game script against the stub engine. The constructor reloads a level named test,
 * which empties the scene and pending Invoke calls, adds a Collider tagged Player, resets time
 * scale and the static score, and captures console output. Each test builds only the objects one
 * script needs and sends messages by name as the engine would. It advances time with Engine.Frame
 * and then asserts on object states, the loaded level, static values and the printed lines.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One test a job of ../shared/JOBS.md, run one at a time (one class), each in a freshly loaded level.
public class JobTests
{
	/// <summary>
	/// The Heyzap and OpenURL stubs print to the console, so this buffer holds what they showed;
	/// Lines splits it into non-empty lines.
	/// </summary>
	readonly StringWriter output = new StringWriter ();
	readonly Collider player;

	public JobTests ()
	{
		Application.LoadLevel ("test");
		player = Add<Collider> ("player");
		player.gameObject.tag = "Player";
		Time.timeScale = 1;
		scoreScript.score = 0;
		Console.SetOut (output);
	}

	static T Add<T> (string name) where T : Component, new () { return new GameObject (name).AddComponent<T> (); }
	static GameObject Hidden (string name) { return new GameObject (name) { activeSelf = false }; }
	string[] Lines () { return output.ToString ().Split ('\n', StringSplitOptions.RemoveEmptyEntries); }
	/// <summary>
	/// Passes the player as the message argument, the way the engine passes the entering collider.
	/// </summary>
	void Enter (Component trigger) { trigger.gameObject.SendMessage ("OnTriggerEnter", player); }

	[Fact]
	public void Score ()
	{
		var text = Add<Text> ("score");
		text.gameObject.AddComponent<scoreScript> ().scoreText = text;
		var playerText = Add<Text> ("playerScore");
		playerText.gameObject.AddComponent<PlayerScore> ().score = playerText;
		Time.timeScale = 2;
		// At time scale 2 a 6.3 s frame gives deltaTime 12.6. The test expects 12.6 to be stored
		// and both texts to show it rounded to 13.
		Engine.Frame (6.3f);
		Assert.Equal ("13", text.text);
		Assert.Equal ("13", playerText.text);
		Assert.Equal (12.6f, PlayerPrefs.GetFloat ("Score"));
		// A new run counts from zero.
		Application.LoadLevel ("test");
		Add<PlayerScore> ("again").score = playerText;
		// Time scale is still 2 after the reload, so one 1 s frame adds 2 and the text reads 2
		// rather than continuing from 13.
		Engine.Frame (1);
		Assert.Equal ("2", playerText.text);
	}

	[Fact]
	public void Coin ()
	{
		var pickup = Add<scoreMultiplier> ("pickup");
		pickup.coin = new GameObject ("coin");
		pickup.coinSound = Hidden ("coinSound");
		Enter (pickup);
		Assert.Equal (10f, scoreScript.score);
		Assert.False (pickup.coin.activeSelf);
		// Invoke delays count against Time.time, so the coin's return falls due within this 2 s
		// frame and the sound's hiding within the next 1 s frame.
		Engine.Frame (2);
		Assert.True (pickup.coin.activeSelf && pickup.coinSound.activeSelf);
		Engine.Frame (1);
		Assert.False (pickup.coinSound.activeSelf);
	}

	[Fact]
	public void TrafficBonus ()
	{
		var bonus = Add<scoreMulTraffic> ("bonus");
		bonus.coin2 = Hidden ("coin2");
		bonus.plusTenImage = Hidden ("plusTen");
		Enter (bonus);
		Assert.Equal (10f, scoreScript.score);
		Assert.True (bonus.coin2.activeSelf);
		Engine.Frame (1.5f);
		Assert.False (bonus.coin2.activeSelf);
		Assert.True (bonus.plusTenImage.activeSelf);
	}

	[Fact]
	public void Hazard ()
	{
		Enter (Add<scoreMinus> ("hazard"));
		Assert.Equal (-20f, scoreScript.score);
	}

	[Fact]
	public void Crash ()
	{
		var crash = Add<playerCollision> ("crash");
		crash.cycle = Hidden ("cycle");
		crash.losePanel = Hidden ("losePanel");
		crash.camera = Hidden ("camera");
		crash.joystick = new GameObject ("joystick");
		crash.audioHit = Hidden ("audioHit");
		// This first frame runs Start, which is expected to show the cycle before the crash.
		Engine.Frame (1);
		Assert.True (crash.cycle.activeSelf);
		crash.gameObject.SendMessage ("OnCollisionEnter", new Collision { gameObject = player.gameObject });
		Assert.False (crash.cycle.activeSelf || crash.joystick.activeSelf);
		Assert.True (crash.audioHit.activeSelf && crash.camera.activeSelf);
		// The lose panel appears only once 1.5 s have passed since the crash: not after 1 s, but
		// after 1 s plus 0.5 s.
		Engine.Frame (1);
		Assert.False (crash.losePanel.activeSelf);
		Engine.Frame (0.5f);
		Assert.True (crash.losePanel.activeSelf);
		Assert.Equal (0f, Time.timeScale);
	}

	[Fact]
	public void Movement ()
	{
		var car = Add<move> ("car");
		var cycle = Add<moveCycle> ("cycle");
		var spawn = Add<spawnMover> ("spawn");
		spawn.speed = 3;
		// With time scale 1 this frame lasts 2 s. The expected positions mean 5 per second forward
		// for the car, 1 per second back for the cycle, and speed times seconds along x for the
		// spawn point (3 × 2 = 6).
		Engine.Frame (2);
		Assert.Equal (10f, car.transform.position.z);
		Assert.Equal (-2f, cycle.transform.position.z);
		Assert.Equal (new Vector3 (6, 0, 0), spawn.transform.position);
	}

	[Fact]
	public void EndlessRoad ()
	{
		var road = Add<repeatEnv> ("road");
		road.ground = road.gameObject;
		road.transform.position = new Vector3 (2, 0, 0);
		Enter (road);
		// The clone's ground field was remapped to the clone, so entering the clone works from its
		// own position; x keeps the original 2.
		Engine.scene[^1].SendMessage ("OnTriggerEnter", player);
		Assert.Equal (new Vector3 (2, 0, -1960), Engine.scene[^1].transform.position);
	}

	[Fact]
	public void Traffic ()
	{
		var generator = Add<trafficGenerate> ("generator");
		generator.traffic = new GameObject ("car");
		generator.spawnPoint = new GameObject ("spawnPoint").transform;
		generator.spawnPoint.position = new Vector3 (1, 2, 3);
		Enter (generator);
		Assert.Equal ("car(Clone)", Engine.scene[^1].name);
		Assert.Equal (new Vector3 (1, 2, 3), Engine.scene[^1].transform.position);
	}

	[Fact]
	public void NotPlayerChangesNothing ()
	{
		// Every trigger below leaves the scene unchanged once the player lacks the Player tag.
		player.gameObject.tag = "Untagged";
		// Their fields are unset, so any change would throw.
		foreach (var trigger in new Component[] { Add<scoreMultiplier> ("coin"), Add<scoreMulTraffic> ("bonus"), Add<scoreMinus> ("hazard"), Add<repeatEnv> ("road"), Add<trafficGenerate> ("generator") })
			Enter (trigger);
		Add<playerCollision> ("crash").gameObject.SendMessage ("OnCollisionEnter", new Collision { gameObject = player.gameObject });
		Assert.Equal (0f, scoreScript.score);
	}

	[Fact]
	public void Menus ()
	{
		scoreScript.score = 7;
		Time.timeScale = 0;
		var play = Add<playgame> ("play").gameObject;
		// playgame is expected to reset the score and the time scale in this first frame.
		Engine.Frame (1);
		Assert.Equal (0f, scoreScript.score);
		Assert.Equal (1f, Time.timeScale);
		play.SendMessage ("OnMouseDown2");
		Assert.Equal ("mainMenu", Application.loadedLevelName);
		play.SendMessage ("OnMouseDown");
		Assert.Equal ("loading", Application.loadedLevelName);
		// Loading the loading level removed play, so only this script runs in the next frame.
		Add<loadingscript> ("loading");
		Engine.Frame (1);
		Assert.Equal ("BPK_bicycle_mobile", Application.loadedLevelName);
	}

	[Fact]
	public void Restart ()
	{
		var restart = Add<restartlevel> ("restart").gameObject;
		// Start runs in this frame, before the click.
		Engine.Frame (1);
		scoreScript.score = 7;
		Time.timeScale = 0;
		AudioListener.pause = true;
		restart.SendMessage ("OnMouseDown");
		Assert.Equal (0f, scoreScript.score);
		Assert.False (AudioListener.pause);
		Assert.Equal ("test", Application.loadedLevelName);
		Assert.Equal (1f, Time.timeScale);
		// The ad is used up.
		restart.SendMessage ("OnMouseDown");
		Assert.Equal (new[] { "Heyzap: rewarded ad shown" }, Lines ());
	}

	[Fact]
	public void ExitPrompt ()
	{
		var back = Add<backtomain> ("back");
		back.exitGUI = Hidden ("exitGUI");
		Engine.Frame (1);
		back.back ();
		Assert.True (back.exitGUI.activeSelf);
		back.no ();
		Assert.False (back.exitGUI.activeSelf);
		Assert.Equal ("test", Application.loadedLevelName);
		back.yes ();
		Assert.Equal ("mainMenu", Application.loadedLevelName);
		// The three expected lines fix which ad calls the script makes across Start, back, no and
		// yes, and in what order.
		Assert.Equal (new[] { "Heyzap: no rewarded ad ready", "Heyzap: interstitial ad shown", "Heyzap: interstitial ad shown" }, Lines ());
	}

	[Fact]
	public void Banner ()
	{
		Add<bannerhide> ("banner");
		Engine.Frame (1);
		Assert.Equal (new[] { "Heyzap: banner hidden" }, Lines ());
	}

	[Fact]
	public void StoreLinks ()
	{
		Add<feedback> ("feedback").gameObject.SendMessage ("OnMouseDown");
		Add<moreapps> ("moreapps").gameObject.SendMessage ("OnMouseDown");
		// Only path fragments are checked; the lines follow the order of the clicks.
		Assert.Contains ("/details?id=", Lines ()[0]);
		Assert.Contains ("/developer?id=", Lines ()[1]);
	}
}
