using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one scene for the whole process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Far-hiding and the headless run, played in the example's scene by the engine stand-in's frames.
/// </summary>
public class SceneTests {

	const float frame = 0.1f;

	readonly ExampleScene scene = new ExampleScene();

	[Fact]
	public void FarObjectsAreHiddenAndNearOnesShown()
	{
		Engine.Frame(frame);
		Assert.True(scene.near.activeSelf);
		Assert.False(scene.far.activeSelf);

		scene.far.transform.position = new Vector3(-3f, 4f, 0f);
		Engine.Frame(frame);
		Assert.True(scene.far.activeSelf);
	}

	[Fact]
	public void ExactlyAtTheDistanceIsFarAndAnEmptyEntryIsSkipped()
	{
		scene.far.transform.position = new Vector3(0f, 1f, 0f);
		Engine.Frame(frame);
		Assert.False(scene.atDistance.activeSelf);
		// The entry after the empty one is still handled.
		Assert.True(scene.far.activeSelf);
	}

	[Fact]
	public void TheHeadlessBodyWaitsForTheHandoverThenRuns()
	{
		Engine.Frame(frame);
		BulbBoy parts = scene.body.GetComponent<BulbBoy>();
		scene.body.StartNoHeadRunning();
		Assert.False(scene.body.GetComponent<itemZ>().enabled);
		Assert.Equal(10f, scene.body.transform.position.x);

		Engine.Frame(frame);
		Assert.Equal(0f, scene.body.transform.position.y);
		Assert.True(parts.agent.enabled);

		Globals.bulbBoy = scene.head;
		Engine.Frame(frame);
		Assert.False(parts.agent.enabled);
		Assert.Equal("no_head_run", parts.animations.animationName);
		Assert.True(parts.animations.loop);
		int direction = parts.moveSystem.direction;
		Assert.Contains(direction, new[] { -1, 1 });
		Assert.Equal(10f + direction * 3f * frame, scene.body.transform.position.x, 4);
		Assert.Equal(-16.7f, scene.body.transform.position.y);
		Assert.Equal(-4.5f, scene.body.transform.position.z);
	}

	[Fact]
	public void TheBodyTurnsBackOnlyOnceARunPastTheBarriers()
	{
		scene.barrierLeft.transform.position = new Vector3(9.9f, 0f, 0f);
		scene.barrierRight.transform.position = new Vector3(10.1f, 0f, 0f);
		Globals.bulbBoy = scene.head;
		Engine.Frame(frame);
		scene.body.StartNoHeadRunning();

		// Runs last at least a second, so these four frames are one run: out past one barrier, back,
		// and on past the other one.
		List<float> steps = new List<float>();
		for(int i = 0; i < 4; i++)
		{
			Engine.Frame(frame);
			steps.Add(scene.body.transform.position.x - 10f);
		}
		float first = steps[0];
		Assert.Equal(0.3f, System.Math.Abs(first), 4);
		Assert.Equal(0f, steps[1], 4);
		Assert.Equal(-first, steps[2], 4);
		Assert.Equal(-2f * first, steps[3], 4);
		Assert.Equal(-System.Math.Sign(first), scene.body.GetComponent<BulbBoy>().moveSystem.direction);
	}
}
