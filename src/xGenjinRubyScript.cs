/*
 * Runs a one-question paused dialog that opens when the player comes within range; one choice
 * takes 50 from the player's GUICounter meat count and the other marks this object for
 * replacement. Update freezes time, sets myDistanceSwitch and enables the CustomMouse component on
 * this object. OnGUI draws the textbox and buttons, and on a click at stage 0 it restores time,
 * switches that component off and disables this script so that Update and OnGUI stop. If the
 * second choice was taken, the same click spawns myNewStatus and destroys this object.
 */
using System;
using UnityEngine;

[Serializable]
public class xGenjinRubyScript : MonoBehaviour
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
	/// Both Update and OnGUI require this to be 0, and this class never changes it.
	/// </summary>
	public int myChefSwitch;

	public GameObject myPlayer;

	public int myTalkDist;

	public int myStatusSwitch;

	public GameObject myNewStatus;

	public xGenjinRubyScript()
	{
		myDistanceSwitch = 0;
		myDialogTreeSwitch = 0;
		myChefSwitch = 0;
		myTalkDist = 11;
		myStatusSwitch = 0;
	}

	public void Update()
	{
		myPlayer = GameObject.FindWithTag("Player");
		float distance = Vector3.Distance(transform.position, myPlayer.transform.position);
		// The CustomMouse is taken from this object, not from the player, and is kept in the field
		// so that OnGUI can disable it later.
		myMouseSwitch = (CustomMouse)gameObject.GetComponent("CustomMouse");
		// No talk flag is needed here: entering the 11-unit radius is enough to open the dialog.
		if (distance < myTalkDist && myChefSwitch == 0)
		{
			Time.timeScale = 0f;
			myDistanceSwitch = 1;
			myMouseSwitch.enabled = true;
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
			// The textbox starts 1/30 of the screen height above the group and is two thirds of
			// the screen tall; on a 768-high screen it spans y = -25 to 487.
			GUI.DrawTexture(new Rect(0f, Screen.height * -1 / 30, 3 * Screen.width / 4, 2 * Screen.height / 3), myTextbox, ScaleMode.StretchToFill, true, 0);
			GUI.Label(new Rect(Screen.height / 20, 0, 13 * Screen.width / 20, 16 * Screen.height / 30), myText, myNewGuiStyle);
			if (myDialogTreeSwitch == 1)
			{
				if (GUI.Button(new Rect(Screen.width / 8, 13 * Screen.height / 30, Screen.width / 7, Screen.height / 7), myDialogChoice1))
				{
					GUICounter myCounter = (GUICounter)myPlayer.GetComponent("GUICounter");
					// The 50 is subtracted with no condition, so a count of 30 becomes -20.
					myCounter.myMeatCount -= 50;
					myText = myResponse1;
					myDialogTreeSwitch = 0;
				}

				if (GUI.Button(new Rect(4 * Screen.width / 8, 13 * Screen.height / 30, Screen.width / 7, Screen.height / 7), myDialogChoice2))
				{
					myText = myResponse2;
					myDialogTreeSwitch = 0;
					// Only this choice sets myStatusSwitch, which the closing click checks before
					// it replaces the object.
					myStatusSwitch = 1;
				}
			}

			GUI.EndGroup();
			if (Input.GetMouseButtonDown(0) && myDialogTreeSwitch == 0)
			{
				Time.timeScale = 1f;
				myDistanceSwitch = 0;
				myMouseSwitch.enabled = false;
				// Disabling this component stops its Update and OnGUI, which keeps the dialog from
				// reopening even though myChefSwitch stays 0.
				xGenjinRubyScript myScript = (xGenjinRubyScript)gameObject.GetComponent("xGenjinRubyScript");
				myScript.enabled = false;
				if (myStatusSwitch == 1)
				{
					// The replacement appears 3 units above the player's height at this object's x
					// and z.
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
