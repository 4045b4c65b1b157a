using UnityEngine;

public static class Globals {

	// The GameObject that the player controls now, handed over by the game.
	public static GameObject bulbBoy;

	public static Vector3 Vector3WithY(Vector3 v, float y)
	{
		v.y = y;
		return v;
	}
}
