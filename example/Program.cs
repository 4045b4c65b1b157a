/*
 * Builds the example scene, plays frames and makes the calls the game would make, printing what
 * far-hiding, the headless run and the boss patterns do. The order matters: the first frame wakes
 * every script before anything is read, control passes to the head before the run frames, and a
 * fresh boss wakes before a save is loaded onto it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Plays the engine's part: builds the scene, runs frames and makes the calls that the rest of the game
/// would make, printing what each job did.
/// </summary>
public static class Program {

	const float frame = 0.1f;

	public static void Main()
	{
		ExampleScene scene = new ExampleScene();
		// This frame sends every script Awake, then Start, then Update, so the camera and the
		// helpers are known before the states below are printed.
		Engine.Frame(frame);

		Console.WriteLine("Far-hiding, distance " + scene.hider.distance + " from the camera in x and y:");
		foreach(GameObject gameObject in scene.hider.gameobjects)
			if(gameObject != null)
				Console.WriteLine("  " + gameObject.name + ": " + (gameObject.activeSelf ? "shown" : "hidden"));

		Console.WriteLine("Headless run, barriers at x " + scene.barrierLeft.transform.position.x + " and " + scene.barrierRight.transform.position.x + ":");
		scene.body.StartNoHeadRunning();
		Console.WriteLine("  started: at " + Show(scene.body.transform.position) + ", itemZ enabled " + scene.body.GetComponent<itemZ>().enabled);
		Engine.Frame(frame);
		Console.WriteLine("  before the handover: at " + Show(scene.body.transform.position));
		// The handover: Globals.bulbBoy now names the head instead of the body.
		Globals.bulbBoy = scene.head;
		BulbBoy parts = scene.body.GetComponent<BulbBoy>();
		// Forty frames of 0.1 seconds are four seconds of the run; every fifth frame prints, so
		// eight lines.
		for(int i = 1; i <= 40; i++)
		{
			Engine.Frame(frame);
			if(i % 5 == 0)
				Console.WriteLine("  frame " + i + ": at " + Show(scene.body.transform.position) + ", direction " + parts.moveSystem.direction);
		}
		Console.WriteLine("  agent enabled " + parts.agent.enabled + ", animation " + parts.animations.animationName + ", looping " + parts.animations.loop);

		Console.WriteLine("Boss patterns (lanes after '@'):");
		bool wrapped = false;
		while(!wrapped)
		{
			List<string> steps = new List<string>();
			foreach(mono_5_05B_GrandpaAttackPatterns.Attack attack in scene.boss.GetActualPattern().subAttacksList)
				foreach(string step in attack.subAttack)
					steps.Add(step == "-" || float.TryParse(step, NumberStyles.Float, CultureInfo.InvariantCulture, out _) ? step : step + "@" + scene.boss.GetAnimToTrackMapping(step.TrimStart('*')));
			Console.WriteLine("  " + scene.boss.GetCurrentPatternIndex() + ": " + string.Join(" ", steps));
			wrapped = scene.boss.PatternLevelUp();
			Console.WriteLine("  level up: now " + scene.boss.GetCurrentPatternIndex() + ", wrapped " + wrapped);
		}

		// After the wrap the boss stands at 0, so these two calls leave it at pattern 2 for the
		// save.
		scene.boss.PatternLevelUp();
		scene.boss.PatternLevelUp();
		string saved = SaveGame.Save(scene.boss.gameObject);
		mono_5_05B_GrandpaAttackPatterns loaded = scene.AddBoss();
		Engine.Frame(frame);
		Console.WriteLine("Save and load: saved at pattern " + scene.boss.GetCurrentPatternIndex() + ", a fresh boss woke at " + loaded.GetCurrentPatternIndex());
		SaveGame.Load(loaded.gameObject, saved);
		Console.WriteLine("  loaded: the fresh boss stands at " + loaded.GetCurrentPatternIndex());
	}

	static string Show(Vector3 v)
	{
		return string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", v.x, v.y, v.z);
	}
}
