using UnityEngine;

[System.Serializable]
public class PauseButton : MonoBehaviour {

	public int myPauseSwitch;
	public float myCounter;
	
	// Use this for initialization
	public PauseButton() {
		// Both fields are only set here; Update does nothing with them.
		myPauseSwitch = 0;
		myCounter = 0;
	}
	
	// Update is called once per frame
	public void Update () {
	}
}
