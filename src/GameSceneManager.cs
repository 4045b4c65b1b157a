using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The scene's manager. It finds the scene's helper objects by name through globalHelpers.
/// </summary>
public class GameSceneManager : MonoBehaviour {

	public static GameSceneManager mainScene;

	// The scene's helper objects, set by the scene.
	public List<GameObject> helpers = new List<GameObject>();

	public Dictionary<string, GameObject> globalHelpers = new Dictionary<string, GameObject>();

	void Awake()
	{
		mainScene = this;

		globalHelpers.Clear();
		foreach(GameObject helper in helpers)
			globalHelpers[helper.name] = helper;
	}
}
