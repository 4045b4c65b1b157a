using UnityEngine;

public class MoveSystem : MonoBehaviour {

	// -1 left, 1 right.
	public int direction;
}
