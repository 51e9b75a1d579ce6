using UnityEngine;

[System.Serializable]
public class GUIScriptBase : MonoBehaviour {

	public string myText = "";
	public int myTalkSwitch = 0;
	public int myPrayerSwitch = 0;
	public GUIStyle myGuiStyle;

	public void Update () {
		// The conversations open on myTalkSwitch and clear it when they close.
		if(Input.GetButtonDown("Talk"))
			myTalkSwitch = 1;

		// PrayScript counts the prayer and clears myPrayerSwitch when it ends.
		if(Input.GetButtonDown("Pray")){
			myPrayerSwitch = 1;
			PrayScript myPray = (PrayScript)gameObject.GetComponent("PrayScript");
			myPray.myPrayerSwitch = 1;
		}

		// EatingScript's Nay turns it off and lets time run again.
		if(Input.GetButtonDown("Eat")){
			EatingScript myEat = (EatingScript)gameObject.GetComponent("EatingScript");
			myEat.enabled = true;
			Time.timeScale = 0;
		}

		// Sleep turns resting on, or off again; ChangingTexture gives walking back.
		if(Input.GetButtonDown("Sleep")){
			SleepScript mySleep = (SleepScript)gameObject.GetComponent("SleepScript");
			mySleep.enabled = !mySleep.enabled;
		}
	}

	public void OnGUI () {
		// The message bar along the bottom of the screen.
		GUI.depth = -2;
		GUI.Label(new Rect(Screen.width / 20, 26 * Screen.height / 30, 13 * Screen.width / 20, 3 * Screen.height / 30), myText, myGuiStyle);
	}
}
