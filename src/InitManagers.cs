using UnityEngine;

/// <summary>
/// Sits on the main camera's GameObject and makes that camera known to the other scripts.
/// </summary>
public class InitManagers : MonoBehaviour {

	public static Camera cameraMain;

	void Awake()
	{
		cameraMain = GetComponent<Camera>();
	}
}
