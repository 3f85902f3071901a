using UnityEngine;

/// <summary>
/// Both flags start false, and this class never changes them itself.
/// </summary>
public class AdPositioning : MonoBehaviour {

	public bool finishedLevel = false;
	public bool failedLevel = false;
	
	// Update is called once per frame
	void Update () {
	}
}
