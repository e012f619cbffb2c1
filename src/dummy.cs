using UnityEngine;

/// <summary>
/// Waypoint marker. box finds its three path points by index 1, 2 or 3.
/// </summary>
public class dummy : MonoBehaviour {

	public int index;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
