/*
 * Shows a paused dialog when the player is within talking range and the player's GUIScriptBase
 * talk flag is 1, runs a two-stage choice tree, and on a closing click resumes time and may
 * replace this object with myNewStatus. Update checks the distance and freezes time; OnGUI draws
 * the box on every GUI event while myDistanceSwitch is set, and it handles the buttons and the
 * closing click. The talk flag is shared state: Update requires it to be 1, and the closing click
 * sets it back to 0.
 */
using System;
using UnityEngine;

[Serializable]
public class xCrystallineDoctor : MonoBehaviour
{
	public string myText;

	public Texture2D myTextbox;

	public Font myFontSmall;

	public Font myFontReg;

	public GUIStyle myNewGuiStyle;

	/// <summary>
	/// Update sets this to 1 when the dialog opens, and the closing click sets it back to 0; OnGUI
	/// draws nothing while it is 0.
	/// </summary>
	public int myDistanceSwitch;

	/// <summary>
	/// Dialog stage: at 0 no buttons are shown and a click closes the dialog, 1 is the first
	/// question, and 2 is the follow-up reached through the second option at stage 1.
	/// </summary>
	public int myDialogTreeSwitch;

	public Texture2D myDialogChoice1;

	public Texture2D myDialogChoice2;

	public string myResponse1;

	public string myResponse2;

	public string myResponse3;

	public string myResponse4;

	public int myTalkDist;

	/// <summary>
	/// Only when this is 1 does the closing click spawn myNewStatus and destroy this object; this
	/// class never sets it.
	/// </summary>
	public int myStatusChange;

	public GameObject myNewStatus;

	public GameObject myPlayer;

	public Font myFont;

	public GUIScriptBase myGuiBar;

	public xCrystallineDoctor()
	{
		myDistanceSwitch = 0;
		myDialogTreeSwitch = 0;
		// Talk radius in world units, checked with a strict less-than, so a player exactly 11
		// units away does not open the dialog.
		myTalkDist = 11;
		myStatusChange = 0;
	}

	public void Update()
	{
		// This assumes an object tagged Player exists with a GUIScriptBase component; both are
		// looked up again every frame.
		myPlayer = GameObject.FindWithTag("Player");
		float distance = Vector3.Distance(transform.position, myPlayer.transform.position);
		myGuiBar = (GUIScriptBase)myPlayer.GetComponent("GUIScriptBase");
		if (distance < myTalkDist && myGuiBar.myTalkSwitch == 1)
		{
			Time.timeScale = 0f;
			myDistanceSwitch = 1;
		}
	}

	public void OnGUI()
	{
		if (myDistanceSwitch >= 1)
		{
			// The skin takes the style before the field is replaced with a new style, so buttons
			// get the previous value.
			GUI.skin.button = myNewGuiStyle;
			myNewGuiStyle = new GUIStyle();
			myNewGuiStyle.normal.textColor = Color.black;
			myNewGuiStyle.font = myFont;
			GUI.depth = -3;
			// Screen width picks the font: below 800 pixels it is myFontSmall, otherwise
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
			// Child rects are relative to this group. On a 1024x768 screen the group starts at
			// (128, 96), and the textbox below fills 768x384 inside it.
			GUI.BeginGroup(new Rect(Screen.width / 8, Screen.height / 8, 3 * Screen.width / 4, Screen.height));
			GUI.DrawTexture(new Rect(0f, 0f, 3 * Screen.width / 4, Screen.height / 2), myTextbox, ScaleMode.StretchToFill, true, 0);
			GUI.Label(new Rect(Screen.height / 20, 0, 13 * Screen.width / 20, 16 * Screen.height / 30), myText, myNewGuiStyle);
			if (myDialogTreeSwitch >= 1)
			{
				// Both buttons sit 13/30 of the screen height down inside the group, and each is
				// one seventh of the screen wide and tall.
				if (GUI.Button(new Rect(Screen.width / 8, 13 * Screen.height / 30, Screen.width / 7, Screen.height / 7), myDialogChoice1))
				{
					// At either stage the first option ends the tree: stage 1 shows myResponse1
					// and stage 2 shows myResponse3.
					if (myDialogTreeSwitch == 1)
					{
						myText = myResponse1;
						myDialogTreeSwitch = 0;
					}
					else if (myDialogTreeSwitch == 2)
					{
						myText = myResponse3;
						myDialogTreeSwitch = 0;
					}
				}

				if (GUI.Button(new Rect(4 * Screen.width / 8, 13 * Screen.height / 30, Screen.width / 7, Screen.height / 7), myDialogChoice2))
				{
					if (myDialogTreeSwitch == 1)
					{
						// This is the only branch that moves to stage 2, so the buttons stay up
						// with myResponse2 showing.
						myText = myResponse2;
						myDialogTreeSwitch = 2;
					}
					else if (myDialogTreeSwitch == 2)
					{
						myText = myResponse4;
						myDialogTreeSwitch = 0;
					}
				}
			}

			GUI.EndGroup();
			// Only stage 0 accepts the closing click, so a click elsewhere does nothing while
			// choice buttons are shown.
			if (Input.GetMouseButtonDown(0) && myDialogTreeSwitch == 0)
			{
				Time.timeScale = 1f;
				myDistanceSwitch = 0;
				myGuiBar = (GUIScriptBase)myPlayer.GetComponent("GUIScriptBase");
				myGuiBar.myTalkSwitch = 0;
				if (myStatusChange == 1)
				{
					// The replacement appears at this object's x and z but 3 units above the
					// player's y, and this object is then destroyed.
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
