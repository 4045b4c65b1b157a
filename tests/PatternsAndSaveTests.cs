/*
 * Checks the boss's four patterns and their wrap, and that a save loaded onto a freshly woken
 * object restores a boss's pattern and a body's headless run.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// The boss's patterns, and a save and a load through the save library's stand-in.
/// </summary>
public class PatternsAndSaveTests {

	const float frame = 0.1f;

	/// <summary>
	/// xUnit builds a new instance for each test, so each test starts from a fresh scene.
	/// </summary>
	readonly ExampleScene scene = new ExampleScene();

	[Fact]
	public void TheBossGoesThroughFourPatternsAndWraps()
	{
		Engine.Frame(frame);
		mono_5_05B_GrandpaAttackPatterns boss = scene.boss;
		Assert.Equal(0, boss.GetCurrentPatternIndex());
		Assert.Equal(new[] { "*evil_moustache1_idle", "*evil_moustache2_idle" }, boss.GetActualPattern().subAttacksList[0].subAttack);
		Assert.Equal(5, boss.GetAnimToTrackMapping("evil_spawn_evil"));
		// The lane mapping is keyed by names without the leading '*'.
		Assert.Throws<KeyNotFoundException>(() => boss.GetAnimToTrackMapping("*evil_moustache1_idle"));

		Assert.False(boss.PatternLevelUp());
		Assert.Equal(1, boss.GetCurrentPatternIndex());
		Assert.Equal("evil_moustache1_tired_reverse", boss.GetActualPattern().subAttacksList[0].subAttack[0]);
		Assert.False(boss.PatternLevelUp());
		Assert.False(boss.PatternLevelUp());
		// The fourth level-up returns true and takes the index from 3 back to 0.
		Assert.True(boss.PatternLevelUp());
		Assert.Equal(0, boss.GetCurrentPatternIndex());
	}

	[Fact]
	public void ALoadedBossStandsAtTheSavedPattern()
	{
		Engine.Frame(frame);
		scene.boss.PatternLevelUp();
		scene.boss.PatternLevelUp();
		string saved = SaveGame.Save(scene.boss.gameObject);

		mono_5_05B_GrandpaAttackPatterns loaded = scene.AddBoss();
		// The fresh boss wakes first, as Load expects, and stands at 0 until the load.
		Engine.Frame(frame);
		Assert.Equal(0, loaded.GetCurrentPatternIndex());
		SaveGame.Load(loaded.gameObject, saved);
		Assert.Equal(2, loaded.GetCurrentPatternIndex());
	}

	[Fact]
	public void ALoadedHeadlessBodyRunsAgainAndAWalkingOneStaysStill()
	{
		Engine.Frame(frame);
		string walking = SaveGame.Save(scene.body.gameObject);
		scene.body.StartNoHeadRunning();
		string headless = SaveGame.Save(scene.body.gameObject);

		mono_5_05B_NoHeadRun runner = scene.AddBody();
		mono_5_05B_NoHeadRun walker = scene.AddBody();
		Engine.Frame(frame);
		Globals.bulbBoy = scene.head;
		SaveGame.Load(runner.gameObject, headless);
		SaveGame.Load(walker.gameObject, walking);
		// One frame after the load, the runner stands at the running height, while the walker
		// stays where AddBody put it, at (2, 0).
		Engine.Frame(frame);
		Assert.Equal(-16.7f, runner.transform.position.y);
		Assert.Equal(2f, walker.transform.position.x);
		Assert.Equal(0f, walker.transform.position.y);
	}
}
