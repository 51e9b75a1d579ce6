/*
 * Shows a single paused message with no choices when the player comes within range. Update only
 * freezes time and sets myDistanceSwitch; OnGUI draws the textbox and label and handles the
 * closing click. That click resumes time, sets myChefSwitch to 1 and disables this script, so the
 * message is shown once. If myStatusSwitch is 1 at that moment, a myNewStatus object is spawned 3
 * units above the player's height and this object is destroyed.
 */
using System;
using UnityEngine;

[Serializable]
public class xPoliceStationConvo : MonoBehaviour
{
	public string myText;

	public Texture2D myTextbox;

	public Font myFontSmall;

	public Font myFontReg;

	public Texture2D myMouseGraphic;

	public GUIStyle myNewGuiStyle;

	public int myDistanceSwitch;

	public CustomMouse myMouseSwitch;

	public int myDialogTreeSwitch;

	public Texture2D myDialogChoice1;

	public Texture2D myDialogChoice2;

	public string myResponse1;

	public string myResponse2;

	/// <summary>
	/// The closing click sets this to 1, and both Update and OnGUI stop acting while it is nonzero.
	/// </summary>
	public int myChefSwitch;

	public GameObject myPlayer;

	public int myTalkDist;

	public int myTextInput;

	public int mySwitch;

	public GUIText myTextInputGui;

	/// <summary>
	/// This class never sets it, so it must be 1 from outside for the closing click to replace the
	/// object.
	/// </summary>
	public int myStatusSwitch;

	public GameObject myNewStatus;

	public xPoliceStationConvo()
	{
		myDistanceSwitch = 0;
		myDialogTreeSwitch = 0;
		myChefSwitch = 0;
		myTalkDist = 11;
		myTextInput = 0;
		mySwitch = 0;
		myStatusSwitch = 0;
	}

	public void Update()
	{
		myPlayer = GameObject.FindWithTag("Player");
		float distance = Vector3.Distance(transform.position, myPlayer.transform.position);
		if (distance < myTalkDist && myChefSwitch == 0)
		{
			Time.timeScale = 0f;
			myDistanceSwitch = 1;
		}
	}

	public void OnGUI()
	{
		if (myDistanceSwitch == 1 && myChefSwitch == 0)
		{
			GUI.skin.button = myNewGuiStyle;
			myNewGuiStyle = new GUIStyle();
			myNewGuiStyle.normal.textColor = Color.black;
			GUI.depth = -3;
			if (Screen.width < 800)
			{
				myNewGuiStyle.font = myFontSmall;
			}
			else
			{
				myNewGuiStyle.font = myFontReg;
			}

			myNewGuiStyle.wordWrap = true;
			myNewGuiStyle.alignment = TextAnchor.MiddleCenter;
			GUI.BeginGroup(new Rect(Screen.width / 8, 0f, 3 * Screen.width / 4, Screen.height));
			GUI.DrawTexture(new Rect(0f, Screen.height * -1 / 30, 3 * Screen.width / 4, 2 * Screen.height / 3), myTextbox, ScaleMode.StretchToFill, true, 0);
			// The label's left offset comes from the screen height; at 768 high it is 38 pixels
			// after integer division.
			GUI.Label(new Rect(Screen.height / 20, 0, 13 * Screen.width / 20, 16 * Screen.height / 30), myText, myNewGuiStyle);
			GUI.EndGroup();
			// There is no choice stage to wait for, so any left click while the message is open
			// closes it.
			if (Input.GetMouseButtonDown(0))
			{
				Time.timeScale = 1f;
				myChefSwitch = 1;
				myDistanceSwitch = 0;
				myMouseSwitch.enabled = false;
				xPoliceStationConvo myScript = (xPoliceStationConvo)gameObject.GetComponent("xPoliceStationConvo");
				myScript.enabled = false;
				if (myStatusSwitch == 1)
				{
					// The replacement appears at this object's x and z but 3 units above the
					// player's y.
					Instantiate(myNewStatus, new Vector3(transform.position.x, myPlayer.transform.position.y + 3, transform.position.z), transform.rotation);
					Destroy(gameObject);
				}
			}
		}
	}

	public void Main()
	{
	}
}
