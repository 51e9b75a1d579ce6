/*
 * Pauses the game when Cancel is pressed and, while paused, draws three stacked buttons. Save
 * hands over to SaveMenu on the same object, Quit enables QuitScript and Back only closes the
 * menu. Quit and Back both set myMenuOn to 0 and the time scale back to 1. The menu is hidden
 * whenever SaveMenu's mySaveSwitch is not 0.
 */
using UnityEngine;

[System.Serializable]
public class MenuScreen : MonoBehaviour {

	public int myMenuOn = 0;
	public Texture2D mySaveButton;
	public Texture2D myQuitButton;
	public Texture2D myBackButton;

	public void Update () {
		if(Input.GetButtonDown("Cancel")){
			myMenuOn = 1;
			Time.timeScale = 0;
		}
	}

	public void OnGUI () {
		SaveMenu mySaveMenu = (SaveMenu)gameObject.GetComponent("SaveMenu");
		// While SaveMenu shows its slots the menu steps aside; saving closes it and lets time run.
		if(myMenuOn == 1 && mySaveMenu.mySaveSwitch == 0){
			GUI.depth = -3;
			if(GUI.Button(new Rect((Screen.width - 256) / 2, 1.4f * Screen.height / 5, 256, Screen.height / 9), mySaveButton))
				mySaveMenu.mySaveSwitch = 1;
			if(GUI.Button(new Rect((Screen.width - 256) / 2, 2 * Screen.height / 5, 256, Screen.height / 9), myQuitButton)){
				QuitScript myQuit = (QuitScript)gameObject.GetComponent("QuitScript");
				myQuit.enabled = true;
				myMenuOn = 0;
				Time.timeScale = 1;
			}
			if(GUI.Button(new Rect((Screen.width - 256) / 2, 2.6f * Screen.height / 5, 256, Screen.height / 9), myBackButton)){
				myMenuOn = 0;
				Time.timeScale = 1;
			}
		}
	}
}
