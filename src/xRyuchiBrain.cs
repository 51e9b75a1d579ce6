/*
 * Opens a paused dialog when the player is in range and the player's GUIScriptBase talk flag is 1,
 * with two options shown at stage 1. The first option ends the tree and marks this object for
 * replacement; the second alternates myText between two responses and keeps the buttons up. At
 * stage 0 a click resumes time and resets the talk flag to 0. If the first option was taken, that
 * click also spawns myNewStatus at the player's height and destroys this object.
 */
using System;
using UnityEngine;

[Serializable]
public class xRyuchiBrain : MonoBehaviour
{
	public string myText;

	public Texture2D myTextbox;

	public Font myFontSmall;

	public Font myFontReg;

	public GUIStyle myNewGuiStyle;

	public int myDistanceSwitch;

	public int myDialogTreeSwitch;

	public Texture2D myDialogChoice1;

	public Texture2D myDialogChoice2;

	public string myResponse1;

	public string myResponse2;

	public string myResponse2b;

	public int myTalkDist;

	public int myStatusChange;

	public GameObject myNewStatus;

	public GameObject myPlayer;

	public Font myFont;

	/// <summary>
	/// Alternates between 0 and 1 on each press of the second option, so successive presses show
	/// myResponse2, myResponse2b, myResponse2 and so on.
	/// </summary>
	public int myNoSwitch;

	public GUIScriptBase myGuiBar;

	public xRyuchiBrain()
	{
		myDistanceSwitch = 0;
		myDialogTreeSwitch = 0;
		myTalkDist = 11;
		myStatusChange = 0;
		myNoSwitch = 0;
	}

	public void Update()
	{
		myPlayer = GameObject.FindWithTag("Player");
		float distance = Vector3.Distance(transform.position, myPlayer.transform.position);
		myGuiBar = (GUIScriptBase)myPlayer.GetComponent("GUIScriptBase");
		// Both conditions must hold: being within 11 units is not enough unless the talk flag is
		// 1.
		if (distance < myTalkDist && myGuiBar.myTalkSwitch == 1)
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
			myNewGuiStyle.font = myFont;
			GUI.depth = -3;
			// Screen width picks the final font: below 800 pixels myFontSmall, otherwise
			// myFontReg.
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
			GUI.BeginGroup(new Rect(Screen.width / 8, Screen.height / 8, 3 * Screen.width / 4, Screen.height));
			GUI.DrawTexture(new Rect(0f, 0f, 3 * Screen.width / 4, Screen.height / 2), myTextbox, ScaleMode.StretchToFill, true, 0);
			GUI.Label(new Rect(Screen.height / 20, 0, 13 * Screen.width / 20, 16 * Screen.height / 30), myText, myNewGuiStyle);
			// This class never sets the stage to 1, so the buttons appear only if it is set from
			// outside.
			if (myDialogTreeSwitch == 1)
			{
				if (GUI.Button(new Rect(Screen.width / 8, 13 * Screen.height / 30, Screen.width / 7, Screen.height / 7), myDialogChoice1))
				{
					myText = myResponse1;
					myDialogTreeSwitch = 0;
					// This is the only place that sets myStatusChange, so only this choice leads
					// to the replacement at the closing click.
					myStatusChange = 1;
				}

				if (GUI.Button(new Rect(4 * Screen.width / 8, 13 * Screen.height / 30, Screen.width / 7, Screen.height / 7), myDialogChoice2))
				{
					if (myNoSwitch == 0)
					{
						myText = myResponse2;
						myNoSwitch = 1;
					}
					else if (myNoSwitch == 1)
					{
						myText = myResponse2b;
						myNoSwitch = 0;
					}
				}
			}

			GUI.EndGroup();
			if (Input.GetMouseButtonDown(0) && myDialogTreeSwitch == 0)
			{
				Time.timeScale = 1f;
				myDistanceSwitch = 0;
				myGuiBar = (GUIScriptBase)myPlayer.GetComponent("GUIScriptBase");
				// Clearing the talk flag keeps Update from reopening the dialog until the flag is
				// 1 again; this script itself stays enabled.
				myGuiBar.myTalkSwitch = 0;
				if (myStatusChange == 1)
				{
					// The replacement appears at the player's own height, with no offset, at this
					// object's x and z.
					Instantiate(myNewStatus, new Vector3(transform.position.x, myPlayer.transform.position.y, transform.position.z), transform.rotation);
					Destroy(gameObject);
				}
			}
		}
	}

	public void Main()
	{
	}
}
