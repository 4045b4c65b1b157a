using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// The body's parts, set by the scene.
/// </summary>
public class BulbBoy : MonoBehaviour {

	public NavMeshAgent agent;
	public Animations animations;
	public MoveSystem moveSystem;
}
