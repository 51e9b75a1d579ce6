/*
 * Opens a paused challenge screen when the player enters range and enables this object's
 * CustomMouse and the assigned GUIText and TextInput components so the player can type an answer.
 * OnGUI draws a fixed prompt above myText and compares TextInput.myAnswer with a fixed string. The
 * first match clears the answer, changes myText to a follow-up question and sets myCounter, so the
 * check does not run again.
 */
using System;
using UnityEngine;

[Serializable]
public class xPoliceManChallenge : MonoBehaviour
{
	public string myText;

	public Texture2D myTextbox;

	public Font myFontSmall;

	public Font myFontReg;

	public GUIStyle myNewGuiStyle;

	public int myDistanceSwitch;

	public int myDialogTreeSwitch;

	public int myChefSwitch;

	public GameObject myPlayer;

	public int myTalkDist;

	public int myStatusSwitch;

	public GameObject myNewStatus;

	public GUIText myTextInputGUI;

	public TextInput myTextInput;

	/// <summary>
	/// One-shot latch: 0 until the expected answer is first seen, then 1; after that, later input
	/// is left in myAnswer untouched.
	/// </summary>
	public int myCounter;

	public xPoliceManChallenge()
	{
		myDistanceSwitch = 0;
		myDialogTreeSwitch = 1;
		myChefSwitch = 0;
		myTalkDist = 11;
		myStatusSwitch = 0;
		myCounter = 0;
	}

	public void Update()
	{
		myPlayer = GameObject.FindWithTag("Player");
		float distance = Vector3.Distance(transform.position, myPlayer.transform.position);
		CustomMouse myMouseSwitch = (CustomMouse)gameObject.GetComponent("CustomMouse");
		// The three components are enabled on every frame the player is in range; enabling a
		// component that is already enabled has no further effect.
		if (distance < myTalkDist && myChefSwitch == 0)
		{
			Time.timeScale = 0f;
			myDistanceSwitch = 1;
			myMouseSwitch.enabled = true;
			myTextInputGUI.enabled = true;
			myTextInput.enabled = true;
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
			// The fixed prompt takes the top 5/30 of the screen height and myText the 8/30 below
			// it; on a 768-high screen those bands are 0-128 and 128-332.
			GUI.Label(new Rect(Screen.width / 20, 0, 13 * Screen.width / 20, 5 * Screen.height / 30), "POLICE MAN: HALT. A CRIME HAPPENED HERE. A USELESS OBJECT WAS STOLEN FROM THIS PARK. SOLVE MYSTERY OR FACE PUNISHMENT.", myNewGuiStyle);
			GUI.Label(new Rect(Screen.width / 20, 5 * Screen.height / 30, 13 * Screen.width / 20, 8 * Screen.height / 30), myText, myNewGuiStyle);
			// The == comparison is exact and case-sensitive, and because of myCounter this block
			// runs at most once.
			if (myTextInput.myAnswer == "034292" && myCounter == 0)
			{
				// Clears the stored answer so the matched text does not stay in myAnswer during
				// the next question.
				myTextInput.myAnswer = string.Empty;
				myText = "POLICE MAN: WHICH OBJECT WAS STOLEN?";
				myCounter = 1;
			}

			GUI.EndGroup();
		}
	}

	public void Main()
	{
	}
}
