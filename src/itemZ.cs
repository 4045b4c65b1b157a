using UnityEngine;

/// <summary>
/// The body's item script; the headless run only switches it off.
/// </summary>
public class itemZ : MonoBehaviour {
}
