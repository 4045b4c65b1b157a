using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// The scene, built in code from the game's scripts with their fields set as the Inspector would: the
/// camera, objects hidden when far, the scene manager with its helpers, the walking body, its head
/// and the boss. The example and the tests both play in it.
/// </summary>
public class ExampleScene {

	public HideObjectsWhenAreFar hider;
	public GameObject near;
	public GameObject atDistance;
	public GameObject far;
	public GameObject runHelper;
	public GameObject barrierLeft;
	public GameObject barrierRight;
	public mono_5_05B_NoHeadRun body;
	public GameObject head;
	public mono_5_05B_GrandpaAttackPatterns boss;

	public ExampleScene()
	{
		Engine.NewScene();

		GameObject camera = At("Main Camera", 0f, 0f, -10f);
		camera.AddComponent<Camera>();
		camera.AddComponent<InitManagers>();

		hider = new GameObject("HideObjectsWhenAreFar").AddComponent<HideObjectsWhenAreFar>();
		near = At("Near, far behind in z", 5f, 5f, 100f);
		atDistance = At("Exactly at the distance", 9f, 12f, 0f);
		far = At("Far", 30f, 0f, 0f);
		hider.gameobjects.AddRange(new GameObject[] { near, atDistance, null, far });

		GameSceneManager manager = new GameObject("GameSceneManager").AddComponent<GameSceneManager>();
		runHelper = At("NoHeadRunHelper", 10f, 0f, 0f);
		barrierLeft = At("BodyRunningBarrierLeft", 0f, 0f, 0f);
		barrierRight = At("BodyRunningBarrierRight", 20f, 0f, 0f);
		manager.helpers.AddRange(new GameObject[] { runHelper, barrierLeft, barrierRight });

		body = AddBody();
		head = At("BulbBoyHead", 2f, 1f, 0f);
		Globals.bulbBoy = body.gameObject;

		boss = AddBoss();
	}

	/// <summary>
	/// The walking body with its parts; it wakes in the next frame.
	/// </summary>
	public mono_5_05B_NoHeadRun AddBody()
	{
		GameObject walking = At("BulbBoyWalking_5_05B", 2f, 0f, 0f);
		BulbBoy parts = walking.AddComponent<BulbBoy>();
		parts.agent = walking.AddComponent<NavMeshAgent>();
		parts.animations = walking.AddComponent<Animations>();
		parts.moveSystem = walking.AddComponent<MoveSystem>();
		walking.AddComponent<itemZ>();
		return walking.AddComponent<mono_5_05B_NoHeadRun>();
	}

	/// <summary>
	/// The boss; it wakes in the next frame.
	/// </summary>
	public mono_5_05B_GrandpaAttackPatterns AddBoss()
	{
		return new GameObject("Grandpa").AddComponent<mono_5_05B_GrandpaAttackPatterns>();
	}

	static GameObject At(string name, float x, float y, float z)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.transform.position = new Vector3(x, y, z);
		return gameObject;
	}
}
