/*
 * Every frame, adds elapsed seconds to a timer and, once a Player-tagged object exists and the
 * limit is reached, rolls a random line of mushroom speech and writes it into that player's
 * GUIScriptBase text. The timer is reset only when a roll picks one of the lines.
 */
using UnityEngine;

[System.Serializable]
public class MushroomScript : MonoBehaviour {

	public float myTimer;
	public int myTimeLimit;
	public GameObject myPlayer;
	public GUIScriptBase myGuiBase;
	public int myRandSwitch;
	
	// Use this for initialization
	public MushroomScript() {
		myTimer = 0;
		// The timer counts seconds through Time.deltaTime, so at least five seconds pass between
		// lines.
		myTimeLimit = 5;
	}
	
	// Update is called once per frame
	public void Update () {
		
		myTimer = myTimer + Time.deltaTime;
		myPlayer = GameObject.FindWithTag ("Player");
		if(myPlayer != null && myTimer >= myTimeLimit)
		{
			myGuiBase = (GUIScriptBase)myPlayer.GetComponent("GUIScriptBase");
			// Integer Random.Range excludes the upper bound, giving 0 to 8. A roll of 0 matches no
			// branch, so the timer keeps its value and a new roll is made next frame.
			myRandSwitch = Random.Range(0,9);
			// Neighbouring ranges share endpoints: a roll of 2 passes this check and the next, so
			// the second branch's text overwrites the first.
			if(myRandSwitch >= 1 && myRandSwitch <= 2)
			{
				myGuiBase.myText = "lay stilll an develp MushRoom :)";
				myTimer = 0;
			}
			
			if(myRandSwitch >= 2 && myRandSwitch <= 3)
			{
				myGuiBase.myText = "helop @___@";
				myTimer = 0;
			}
			
			if(myRandSwitch >= 3 && myRandSwitch <= 4)
			{
				myGuiBase.myText = "i ama doktor >:| >:| >:| recoccomen lie stull whol prette MushRoom devulp body >:| >:| >:|";
				myTimer = 0;
			}
			
			if(myRandSwitch >= 4 && myRandSwitch <= 5)
			{
				myGuiBase.myText = "iam new MushRoom :) Frien :) wonT let yor bones go Mulch ? for frien :)";
				myTimer = 0;
			}
			
			if(myRandSwitch >= 5 && myRandSwitch <= 6)
			{
				myGuiBase.myText = "i MushRoom :) how arr you :) i am Develp :) pleas Lie TSill? for MushRoom :)";
				myTimer = 0;
			}
			
			if(myRandSwitch >= 6 && myRandSwitch <= 7)
			{
				myGuiBase.myText = "mm mmmm mm what this brains mm gud humus";
				myTimer = 0;
			}
			
			if(myRandSwitch >= 7 && myRandSwitch <= 8)
			{
				myGuiBase.myText = "hey, you fool! want yes be cool man? you ---> B^) All cool kide are getteing the MushRoom this day ;^)  lay Still and grown to beaitiful MushRoom! ;^)";
				myTimer = 0;
			}
		}
			
	}
}
