using UnityEngine;

/// <summary>
/// Plays the body's animations. No renderer runs here, so it keeps which animation plays and whether
/// it loops.
/// </summary>
public class Animations : MonoBehaviour {

	public string animationName;
	public bool loop;

	public void StartAnimation(string animation, bool loop, int track, bool restart)
	{
		animationName = animation;
		this.loop = loop;
	}
}
