/*
 * Opens a paused dialog while the player is within range and offers two options at stage 1. The
 * first option can be pressed repeatedly and counts up myDracSwitch; the second ends the tree and
 * marks this object for replacement. After two presses of the first option, OnGUI shows a fixed
 * line, adds one to the player's GUICounter goblet count and drops to stage 0. A click at stage 0
 * resumes time and disables this script, and if myStatusChange is set it spawns myNewStatus in
 * place and destroys this object.
 */
using System;
using UnityEngine;

[Serializable]
public class xPoliceChief : MonoBehaviour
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

	public int myTalkDist;

	public GameObject myNewPosition;

	/// <summary>
	/// Counts presses of the first option; reaching 2 triggers the reward block at the end of
	/// OnGUI, which resets it to 0.
	/// </summary>
	public int myDracSwitch;

	public GameObject myPlayer;

	public int myStatusChange;

	public GameObject myNewStatus;

	public xPoliceChief()
	{
		myDistanceSwitch = 0;
		myDialogTreeSwitch = 0;
		myTalkDist = 11;
		myDracSwitch = 0;
		myStatusChange = 0;
	}

	public void Update()
	{
		myPlayer = GameObject.FindWithTag("Player");
		float distance = Vector3.Distance(transform.position, myPlayer.transform.position);
		// Range is the only condition here; what stops the dialog from reopening after the closing
		// click is that the script is disabled.
		if (distance < myTalkDist)
		{
			Time.timeScale = 0f;
			myDistanceSwitch = 1;
		}
	}

	public void OnGUI()
	{
		if (myDistanceSwitch == 1)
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
			GUI.Label(new Rect(Screen.height / 20, 0, 13 * Screen.width / 20, 16 * Screen.height / 30), myText, myNewGuiStyle);
			// The constructor starts the stage at 0 and this class never sets it to 1, so the
			// buttons appear only if it is set from outside.
			if (myDialogTreeSwitch == 1)
			{
				if (GUI.Button(new Rect(Screen.width / 8, 13 * Screen.height / 30, Screen.width / 7, Screen.height / 7), myDialogChoice1))
				{
					myText = myResponse1;
					// The stage stays at 1, so the buttons remain and can be pressed again; the
					// second press reaches the reward below.
					myDracSwitch++;
				}

				if (GUI.Button(new Rect(4 * Screen.width / 8, 13 * Screen.height / 30, Screen.width / 7, Screen.height / 7), myDialogChoice2))
				{
					myText = myResponse2;
					myDialogTreeSwitch = 0;
					myStatusChange = 1;
				}
			}

			GUI.EndGroup();
			if (Input.GetMouseButtonDown(0) && myDialogTreeSwitch == 0)
			{
				Time.timeScale = 1f;
				myDistanceSwitch = 0;
				xPoliceChief myScript = (xPoliceChief)gameObject.GetComponent("xPoliceChief");
				myScript.enabled = false;
				if (myStatusChange == 1)
				{
					// The replacement takes this object's exact position and rotation, with no
					// offset from the player's height.
					Instantiate(myNewStatus, transform.position, transform.rotation);
					Destroy(gameObject);
				}
			}

			if (myDracSwitch >= 2)
			{
				// Dropping to stage 0 hides the buttons, so within one dialog the goblet is
				// granted only once.
				myText =
					"SECRET CHIEF: REBORN INTO FRATERNAL ORDER. BROTHER, GO AND ENFORCE SECRET LAW IN GROTTO DEPTHS.";
				GUICounter myCounter = (GUICounter)myPlayer.GetComponent("GUICounter");
				myCounter.myGobletCount++;
				myDracSwitch = 0;
				myDialogTreeSwitch = 0;
			}
		}
	}

	public void Main()
	{
	}
}
