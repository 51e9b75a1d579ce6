/*
 * Runs one battle as an on-screen window. Each GUI pass it finds the object tagged Player, takes
 * its HitPoints and GUIScriptBase components, draws the backdrop, enemy sprite and name, and reads
 * the enemy's HitPoints from myEnemyParent. While the enemy has hit points left, the enemy strikes
 * first once. After that, the cut, choke and club buttons each roll a hit or miss plus a possible
 * counterattack, writing the story into the dialog component's myText. Fleeing, or the enemy's hit
 * points reaching zero, restores time scale and disables the component, which stops its OnGUI
 * calls.
 */
using UnityEngine;
[System.Serializable]
public class BattleScript : MonoBehaviour
{
	public string myEnemyName;
	/// <summary>
	/// Holds the roll for the opening enemy attack and for the player's attack; the int overload of
	/// Random.Range(0, 3) excludes 3, so it is 0, 1 or 2.
	/// </summary>
	public int myRandomNumber	 = 0;
	/// <summary>
	/// Holds the counterattack roll, drawn the same way.
	/// </summary>
	public int myRandomNumber2	 = 0;
	public string myEnemyAttack1;
	public int myEnemyDamage1;
	public string myEnemyAttack2;
	public int myEnemyDamage2;
	public string myEnemyAttack3;
	public int myEnemyDamage3;
	public Texture2D myBattleBackdrop;
	public Texture2D myEnemySprite;
	public Texture2D myCutButton;
	public Texture2D myChokeButton;
	public Texture2D myClubButton;
	public Texture2D myFleeButton;
	public int myEnemyChopDamage	 = 0;
	public int myEnemyChokeDamage	 = 0;
	public int myEnemyClubDamage	 = 0;
	public string myEnemyChopText;
	public string myEnemyChokeText;
	public string myEnemyClubText;
	public string myEnemyDeathText;
	public GameObject myEnemyParent;
	public string myText;
	public GUIStyle myNewGuiStyle;
	public Font myFont;
	/// <summary>
	/// Stays 0 until the opening enemy attack has run, then becomes 1; nothing here resets it, so
	/// re-enabling this component skips that opening attack.
	/// </summary>
	public int myStartSwitch	 = 0;
	public virtual void OnGUI()
	{
		// Looked up on every GUI pass, since OnGUI may run several times a frame, once per GUI
		// event.
		GameObject myRootPlayer = GameObject.FindWithTag("Player");
		HitPoints myHitPoints = (HitPoints)myRootPlayer.GetComponent(typeof(HitPoints));
		GUIScriptBase myDialog = (GUIScriptBase)myRootPlayer.GetComponent(typeof(GUIScriptBase));
		// Freezes game time while the battle window is open; it is set back to 1 once the
		// enemy's hit points reach zero or the toad flees.
		Time.timeScale = 0;
		// Rebuilt on every pass, so any style set on the field in the Inspector is replaced.
		myNewGuiStyle = new GUIStyle();
		myNewGuiStyle.wordWrap = true;
		myNewGuiStyle.alignment = TextAnchor.MiddleCenter;
		myNewGuiStyle.normal.textColor = Color.black;
		myNewGuiStyle.font = myFont;
		GUI.depth = -2;
		// Sizes are fractions of the screen: at 1200 by 800 the backdrop is the rectangle at 300,
		// 160, 400 wide and 480 tall, and the sprite is a 240-pixel square at 400, 266.
		GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 5, Screen.width / 3, 3 * Screen.height / 5), myBattleBackdrop);
		GUI.DrawTexture(new Rect(Screen.width / 3, Screen.height / 3, Screen.width / 5, Screen.width / 5), myEnemySprite);
		GUI.Label(new Rect(Screen.width / 4, Screen.height / 5, Screen.width / 3, Screen.height / 10), myEnemyName, myNewGuiStyle);
		HitPoints enemyHealth = (HitPoints)myEnemyParent.GetComponent(typeof(HitPoints));
		if (enemyHealth.myHitpoints > 0)
		{
			// Each if matches exactly one integer roll: 0 picks attack 1, 1 picks attack 2 and 2
			// picks attack 3. The damage is taken before the player can press anything.
			if (myStartSwitch == 0)
			{
				myRandomNumber = Random.Range(0, 3);
				if (myRandomNumber <= 0)
				{
					myDialog.myText = myEnemyName + " attacked! \n" + myEnemyName + " " + myEnemyAttack1 + "\n Caused " + myEnemyDamage1 + " damage to toad!";
					// Player hit points are lowered with no floor and are not checked in this
					// script, so they can drop below zero.
					myHitPoints.myHitpoints = myHitPoints.myHitpoints - myEnemyDamage1;
					myStartSwitch = 1;
				}
				if (myRandomNumber > 0 && myRandomNumber <= 1)
				{
					myDialog.myText = myEnemyName + " attacked! \n" + myEnemyName + " " + myEnemyAttack2 + "\n Caused " + myEnemyDamage2 + " damage to toad!";
					myHitPoints.myHitpoints = myHitPoints.myHitpoints - myEnemyDamage2;
					myStartSwitch = 1;
				}
				if (myRandomNumber > 1 && myRandomNumber <= 2)
				{
					myDialog.myText = myEnemyName + " attacked! \n" + myEnemyName + " " + myEnemyAttack3 + "\n Caused " + myEnemyDamage3 + " damage to toad!";
					myHitPoints.myHitpoints = myHitPoints.myHitpoints - myEnemyDamage3;
					myStartSwitch = 1;
				}
			}
			// The four buttons form a two-by-two grid, each a sixth of the width by a tenth of the
			// height; the right column starts at 10/24 of the width, which is 1/4 plus 1/6, so it
			// sits flush against the left one.
			if (GUI.Button(new Rect(Screen.width / 4, 3 * Screen.height / 5, Screen.width / 6, Screen.height / 10), myCutButton))
			{
				// Rolls 0 and 2 both hit for myEnemyChopDamage and differ only in text, while 1
				// misses, so two of three presses land. Example: an enemy at 10 with chop damage 4
				// and roll 2 goes to 6.
				myRandomNumber = Random.Range(0, 3);
				if (myRandomNumber <= 0)
				{
					myDialog.myText = "Toad frantically slashed at the " + myEnemyName + "! " + "\n" + myEnemyChopText + "\n Dealt " + myEnemyChopDamage + " damage to the " + myEnemyName + "!";
					enemyHealth.myHitpoints = enemyHealth.myHitpoints - myEnemyChopDamage;
				}
				if (myRandomNumber > 0 && myRandomNumber <= 1)
				{
					myDialog.myText = "Toad mechanically chopped the " + myEnemyName + "... and missed! " + myEnemyName + " lurks placidly!";
				}
				if (myRandomNumber > 1 && myRandomNumber <= 2)
				{
					myDialog.myText = "Toad hurled axe at " + myEnemyName + "! " + "\n" + myEnemyChopText + "\n Dealt " + myEnemyChopDamage + " damage to the " + myEnemyName + "!";
					enemyHealth.myHitpoints = enemyHealth.myHitpoints - myEnemyChopDamage;
				}
				// The counter uses a separate roll, and each branch requires the enemy to still be
				// alive after the player's blow, so a killed enemy never strikes back; its line is
				// appended to the player's text.
				myRandomNumber2 = Random.Range(0, 3);
				if (myRandomNumber2 <= 0 && enemyHealth.myHitpoints > 0)
				{
					myDialog.myText += " " + myEnemyName + " attacked! \n" + myEnemyName + " " + myEnemyAttack1 + "\n Caused " + myEnemyDamage1 + " damage to toad!";
					myHitPoints.myHitpoints = myHitPoints.myHitpoints - myEnemyDamage1;
				}
				if (myRandomNumber2 > 0 && myRandomNumber2 <= 1 && enemyHealth.myHitpoints > 0)
				{
					myDialog.myText += " " + myEnemyName + " attacked! \n" + myEnemyName + " " + myEnemyAttack2 + "\n Caused " + myEnemyDamage2 + " damage to toad!";
					myHitPoints.myHitpoints = myHitPoints.myHitpoints - myEnemyDamage2;
				}
				if (myRandomNumber2 > 1 && myRandomNumber2 <= 2 && enemyHealth.myHitpoints > 0)
				{
					myDialog.myText += " " + myEnemyName + " attacked! \n" + myEnemyName + " " + myEnemyAttack3 + "\n Caused " + myEnemyDamage3 + " damage to toad!";
					myHitPoints.myHitpoints = myHitPoints.myHitpoints - myEnemyDamage3;
				}
			}
			// Same hit, miss and counter pattern as the cut button, using the choke text and
			// damage.
			if (GUI.Button(new Rect(10 * Screen.width / 24, 3 * Screen.height / 5, Screen.width / 6, Screen.height / 10), myChokeButton))
			{
				myRandomNumber = Random.Range(0, 3);
				if (myRandomNumber <= 0)
				{
					myDialog.myText = "Toad wrapped clammy fingers around the neck of the " + myEnemyName + "! " + "\n" + myEnemyChokeText + "\n Dealt " + myEnemyChokeDamage + " damage to the " + myEnemyName + "!";
					enemyHealth.myHitpoints = enemyHealth.myHitpoints - myEnemyChokeDamage;
				}
				if (myRandomNumber > 0 && myRandomNumber <= 1)
				{
					myDialog.myText = "Toad jumped forward to throttle " + myEnemyName + "... and missed! " + myEnemyName + " lurks placidly!";
				}
				if (myRandomNumber > 1 && myRandomNumber <= 2)
				{
					myDialog.myText = "Toad tried to strangle " + myEnemyName + "! " + "\n" + myEnemyChokeText + "\n Dealt " + myEnemyChokeDamage + " damage to the " + myEnemyName + "!";
					enemyHealth.myHitpoints = enemyHealth.myHitpoints - myEnemyChokeDamage;
				}
				myRandomNumber2 = Random.Range(0, 3);
				if (myRandomNumber2 <= 0 && enemyHealth.myHitpoints > 0)
				{
					myDialog.myText += " " + myEnemyName + " attacked! \n" + myEnemyName + " " + myEnemyAttack1 + "\n Caused " + myEnemyDamage1 + " damage to toad!";
					myHitPoints.myHitpoints = myHitPoints.myHitpoints - myEnemyDamage1;
				}
				if (myRandomNumber2 > 0 && myRandomNumber2 <= 1 && enemyHealth.myHitpoints > 0)
				{
					myDialog.myText += " " + myEnemyName + " attacked! \n" + myEnemyName + " " + myEnemyAttack2 + "\n Caused " + myEnemyDamage2 + " damage to toad!";
					myHitPoints.myHitpoints = myHitPoints.myHitpoints - myEnemyDamage2;
				}
				if (myRandomNumber2 > 1 && myRandomNumber2 <= 2 && enemyHealth.myHitpoints > 0)
				{
					myDialog.myText += " " + myEnemyName + " attacked! \n" + myEnemyName + " " + myEnemyAttack3 + "\n Caused " + myEnemyDamage3 + " damage to toad!";
					myHitPoints.myHitpoints = myHitPoints.myHitpoints - myEnemyDamage3;
				}
			}
			// Same pattern again, with the club text and damage.
			if (GUI.Button(new Rect(Screen.width / 4, 7 * Screen.height / 10, Screen.width / 6, Screen.height / 10), myClubButton))
			{
				myRandomNumber = Random.Range(0, 3);
				if (myRandomNumber <= 0)
				{
					myDialog.myText = "Toad brutally clubs " + myEnemyName + "! " + "\n" + myEnemyClubText + "\n Dealt " + myEnemyClubDamage + " damage to the " + myEnemyName + "!";
					enemyHealth.myHitpoints = enemyHealth.myHitpoints - myEnemyClubDamage;
				}
				if (myRandomNumber > 0 && myRandomNumber <= 1)
				{
					myDialog.myText = "Toad flailed wildly at " + myEnemyName + "... and missed! " + myEnemyName + " lurks placidly!";
				}
				if (myRandomNumber > 1 && myRandomNumber <= 2)
				{
					myDialog.myText = "Toad howled & smashed " + myEnemyName + "! " + "\n" + myEnemyClubText + "\n Dealt " + myEnemyClubDamage + " damage to the " + myEnemyName + "!";
					enemyHealth.myHitpoints = enemyHealth.myHitpoints - myEnemyClubDamage;
				}
				myRandomNumber2 = Random.Range(0, 3);
				if (myRandomNumber2 <= 0 && enemyHealth.myHitpoints > 0)
				{
					myDialog.myText += " " + myEnemyName + " attacked! \n" + myEnemyName + " " + myEnemyAttack1 + "\n Caused " + myEnemyDamage1 + " damage to toad!";
					myHitPoints.myHitpoints = myHitPoints.myHitpoints - myEnemyDamage1;
				}
				if (myRandomNumber2 > 0 && myRandomNumber2 <= 1 && enemyHealth.myHitpoints > 0)
				{
					myDialog.myText += " " + myEnemyName + " attacked! \n" + myEnemyName + " " + myEnemyAttack2 + "\n Caused " + myEnemyDamage2 + " damage to toad!";
					myHitPoints.myHitpoints = myHitPoints.myHitpoints - myEnemyDamage2;
				}
				if (myRandomNumber2 > 1 && myRandomNumber2 <= 2 && enemyHealth.myHitpoints > 0)
				{
					myDialog.myText += " " + myEnemyName + " attacked! \n" + myEnemyName + " " + myEnemyAttack3 + "\n Caused " + myEnemyDamage3 + " damage to toad!";
					myHitPoints.myHitpoints = myHitPoints.myHitpoints - myEnemyDamage3;
				}
			}
			// Fleeing always works, skips the counterattack and leaves the enemy's hit points as
			// they are.
			if (GUI.Button(new Rect(10 * Screen.width / 24, 7 * Screen.height / 10, Screen.width / 6, Screen.height / 10), myFleeButton))
			{
				Time.timeScale = 1;
				this.enabled = false;
			}
		}
		// Checked outside the alive block so the death text is added on the same pass as the
		// killing blow; the component then turns itself off, so the text is added once.
		if (enemyHealth.myHitpoints <= 0)
		{
			// Appended, so it follows the killing turn's text in the dialog.
			myDialog.myText += "\n" + myEnemyName + " " + myEnemyDeathText;
			Time.timeScale = 1;
			this.enabled = false;
		}
	}
	public virtual void Main()
	{
	}
}
