// Plays the engine's part: builds each loaded scene's objects in code, plays frames, touches and clicks,
// and prints what changed after each step.
using System;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
	/// <summary>
	/// Build sets these each time the riding level loads, and Step reads them. After another level
	/// loads they still hold the last riding scene's objects, which Step skips because Find
	/// ("score") then gives null.
	/// </summary>
	static Collider rider;
	static Text score;

	/// <summary>
	/// The stub GameObject constructor adds the object to Engine.scene, so everything made here
	/// joins the level being loaded. An inactive object gets no Start or Update until something
	/// activates it.
	/// </summary>
	static GameObject Make (string name, bool active = true) { return new GameObject (name) { activeSelf = active }; }
	static T Make<T> (string name) where T : Component, new () { return Make (name).AddComponent<T> (); }
	static GameObject Find (string name) { return Engine.scene.Find (o => o.name == name); }

	/// <summary>
	/// Application.LoadLevel calls this after emptying the scene. Every name except mainMenu and
	/// loading builds the riding level, including the level the loading scene moves on to.
	/// </summary>
	static void Build (string level)
	{
		if (level == "mainMenu") {
			Make<playgame> ("play");
			Make<feedback> ("feedback");
			Make<moreapps> ("moreapps");
			Make<bannerhide> ("banner");
		} else if (level == "loading") {
			Make<loadingscript> ("loading");
		} else {
			rider = Make<Collider> ("rider");
			rider.gameObject.tag = "Player";
			rider.gameObject.AddComponent<moveCycle> ();
			score = Make<Text> ("score");
			score.gameObject.AddComponent<scoreScript> ().scoreText = score;
			var coin = Make<scoreMultiplier> ("coin");
			coin.coin = Make ("coinMesh");
			coin.coinSound = Make ("coinSound", false);
			var bonus = Make<scoreMulTraffic> ("bonus");
			bonus.coin2 = Make ("coin2", false);
			bonus.plusTenImage = Make ("plusTen", false);
			Make<scoreMinus> ("hazard");
			var road = Make<repeatEnv> ("road");
			// The road is its own ground, so Instantiate points the clone's ground field at the
			// clone. Main relies on that copy existing when it later sends to road(Clone).
			road.ground = road.gameObject;
			var generator = Make<trafficGenerate> ("generator");
			generator.traffic = Make<move> ("car").gameObject;
			var spawnPoint = Make<spawnMover> ("spawnPoint");
			spawnPoint.speed = 2;
			generator.spawnPoint = spawnPoint.transform;
			var crash = Make<playerCollision> ("crash");
			crash.cycle = Make ("cycle", false);
			crash.losePanel = Make ("losePanel", false);
			crash.camera = Make ("camera", false);
			crash.joystick = Make ("joystick");
			crash.audioHit = Make ("audioHit", false);
			Make<backtomain> ("back").exitGUI = Make ("exitGUI", false);
			Make<restartlevel> ("restart");
		}
	}

	/// <summary>
	/// Keeps the object count from before the action. A new object is reported only when the scene
	/// grew and its last object is a clone, so a level load that grows the scene is not taken for a
	/// spawn.
	/// </summary>
	static void Step (string what, Action action)
	{
		Console.WriteLine ("> " + what);
		var count = Engine.scene.Count;
		action ();
		if (Engine.scene.Count > count && Engine.scene[^1].name.EndsWith ("(Clone)"))
			Console.WriteLine ($"  new {Engine.scene[^1].name} at {Engine.scene[^1].transform.position}");
		Console.WriteLine ($"  level {Application.loadedLevelName}, time scale {Time.timeScale}" + (Find ("score") == null ? "" : $", score {scoreScript.score} (text {score.text}), rider at {rider.transform.position}, lose panel {Find ("losePanel").activeSelf}, exit prompt {Find ("exitGUI").activeSelf}"));
	}

	/// <summary>
	/// Runs half-second frames until the total reaches the given seconds: Ride (3) runs 6 frames
	/// and Ride (0.7) runs 2. Engine.Frame scales each frame by Time.timeScale, so at time scale 0
	/// no time passes.
	/// </summary>
	static void Ride (float seconds) { for (var time = 0f; time < seconds; time += 0.5f) Engine.Frame (0.5f); }
	static void Send (string name, string message, object value = null) { Find (name).SendMessage (message, value); }

	static void Main ()
	{
		Application.sceneBuilder = Build;
		Application.LoadLevel ("mainMenu");
		Step ("main menu starts", () => Ride (0.5f));
		Step ("click feedback", () => Send ("feedback", "OnMouseDown"));
		Step ("click more apps", () => Send ("moreapps", "OnMouseDown"));
		Step ("click play", () => Send ("play", "OnMouseDown"));
		Step ("loading scene starts", () => Ride (0.5f));
		Step ("ride 3 s", () => Ride (3));
		foreach (var trigger in new[] { "coin", "bonus", "hazard", "road", "road(Clone)", "generator" })
			Step ("rider enters " + trigger, () => Send (trigger, "OnTriggerEnter", rider));
		Step ("rider hits the crash trigger", () => Send ("crash", "OnCollisionEnter", new Collision { gameObject = rider.gameObject }));
		Step ("ride 2 s", () => Ride (2));
		Step ("ride 2 s more", () => Ride (2));
		Step ("click restart", () => Send ("restart", "OnMouseDown"));
		Step ("ride 2 s", () => Ride (2));
		foreach (var button in new[] { "back", "no", "back", "yes" })
			Step ("exit prompt: " + button, () => Send ("back", button));
	}
}
