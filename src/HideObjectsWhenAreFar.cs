/*
 * Each frame, shows listed objects near the main camera and hides the rest, skipping null entries.
 */
using System.Collections.Generic;
using UnityEngine;

public class HideObjectsWhenAreFar : MonoBehaviour {

    public List<GameObject> gameobjects = new List<GameObject>();

    public float distance = 15f;

    private void Update () {
        for (int i = 0; i < gameobjects.Count; i++) {
            if (gameobjects[i] != null) {
                // Converting to Vector2 ignores z, and the test is strict, so an object exactly 15
                // units away is hidden.
                if (Vector2.Distance (gameobjects[i].transform.position, InitManagers.cameraMain.transform.position) < distance) {
                    gameobjects[i].SetActive (true);
                } else {
                    gameobjects[i].SetActive (false);
                }
            }
        }
    }
}
