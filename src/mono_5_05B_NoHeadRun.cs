/*
 * Makes the BulbBoy on this object run left and right by itself: StartNoHeadRunning sets
 * withoutHead and starts a coroutine, and OnDeserialized restarts it when that flag is set. The
 * coroutine moves it to a helper point, waits until Globals.bulbBoy is no longer named
 * BulbBoyWalking_5_05B, then each frame moves it at 3 units per second in a random direction for a
 * random 1–2 s.
 */
using UnityEngine;
using System.Collections;

public class mono_5_05B_NoHeadRun : MonoBehaviour {
	
	public bool withoutHead;

	BulbBoy bulbBoy;
	GameObject barrierLeft;
	GameObject barrierRight;
	
	int direction;
	float time;
	
	void NoHeadRun()
	{
		time = Random.Range(1f,2f);
		// Integer Random.Range excludes 2, so rnd is 0 or 1, mapped to -1 or 1.
		int rnd = Random.Range(0,2);
		if(rnd == 0)
			rnd = -1;
		direction = rnd;
	}
	
	IEnumerator NoHeadSequenceCoroutine()
	{
		bulbBoy.GetComponent<itemZ>().enabled = false;
		bulbBoy.transform.position = GameSceneManager.mainScene.globalHelpers["NoHeadRunHelper"].transform.position;
		Vector3 startPosition = bulbBoy.transform.localPosition;
		startPosition.z = -4.5f;
		Vector3 offset = Vector3.zero;
		float speed = 3f;
		
		do{
			yield return null;
		}while(Globals.bulbBoy.name == "BulbBoyWalking_5_05B");
	
		barrierLeft = GameSceneManager.mainScene.globalHelpers["BodyRunningBarrierLeft"];
		barrierRight = GameSceneManager.mainScene.globalHelpers["BodyRunningBarrierRight"];
		
		bulbBoy = GetComponent<BulbBoy>();
		bulbBoy.agent.enabled = false;
		bulbBoy.animations.StartAnimation("no_head_run",true,0,true);
		
		bool directionChangedOnce = false;
		
		NoHeadRun();
		
		while(true)
		{
			time -= Time.deltaTime;
			
			// The flag allows one flip per run: right after flipping the body is still past the
			// barrier, and without it direction would flip back every frame.
			if(!directionChangedOnce)
			{
				if(bulbBoy.transform.position.x > barrierRight.transform.position.x || bulbBoy.transform.position.x < barrierLeft.transform.position.x)
				{
					direction *= -1;
					directionChangedOnce = true;
				}
			}
			if(time < 0)
			{
				NoHeadRun();
				directionChangedOnce = false;
			}
			
			offset.x += direction*speed*Time.deltaTime;
			bulbBoy.transform.localPosition = Globals.Vector3WithY(startPosition+offset,-16.7f);

			bulbBoy.moveSystem.direction = direction;
			
			yield return null;
		}
	}
	
	public void StartNoHeadRunning()
	{
		withoutHead = true;
		
		StartCoroutine(NoHeadSequenceCoroutine());
	}
	
	void Start()
	{
		barrierLeft = GameSceneManager.mainScene.globalHelpers["BodyRunningBarrierLeft"];
		barrierRight = GameSceneManager.mainScene.globalHelpers["BodyRunningBarrierRight"];
		
		bulbBoy = GetComponent<BulbBoy>();
	}
	
	void OnDeserialized()
	{
		if(withoutHead)
			StartCoroutine(NoHeadSequenceCoroutine());
	}
}
