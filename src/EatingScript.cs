/*
 * Shows an eating prompt on the GameObject that also carries the GUICounter, GUIScriptBase and
 * HungerScript components, reading and changing their state on each OnGUI pass. Yea spends one
 * meat, adds 60 to the hunger gauge, adds one to an eat counter on the object tagged StartVars,
 * and posts a flavour line chosen by corruption band and a random roll. Nay resets the dialog's
 * flags and disables the component, which stops OnGUI until the component is enabled again.
 */
using System;
using UnityEngine;


[Serializable]
	public class EatingScript : MonoBehaviour
	{
		public Texture2D myEatBackground;
		public GUIStyle myGuiStyle;
		public Font myFont;
		public int myMeatNumber = 0;
		public int myRandomSwitch = 0;
		public int myRandomNumber = 0;
		public Texture2D myYeaButton;
		public Texture2D myNayButton;
		public GUIScriptBase myGuiBase;
		public GUICounter myMeat;
		public HungerScript myHunger;
		public string myText;
		public int myInitialSwitch = 0;
		public GameObject myStartVars;
		
		public void OnGUI ()
		{
			// The sibling components are fetched again on every OnGUI call, so the prompt always
			// shows the current meat count.
			myGuiBase = this.transform.gameObject.GetComponent<GUIScriptBase>();
			
			myMeat = this.transform.gameObject.GetComponent<GUICounter>();
			
			myMeatNumber = myMeat.myMeatCount;
			
			myHunger = this.transform.gameObject.GetComponent<HungerScript>();
			
			myGuiStyle.normal.textColor = Color.black;

		    myGuiStyle.font = myFont; 
			
			myGuiStyle.wordWrap = true;
			
			// Depth -6 is lower than the -3 and -2 used by GUIBaseSide and GUICounter, so this
			// dialog draws over them.
			GUI.depth = -6;
			
			// The "not enough meat" message sets myInitialSwitch to 1 and holds the prompt until
			// Nay clears it.
			if(myInitialSwitch == 0)
			myText = "Traveller, Thou Hast" + " " + this.myMeatNumber + " " + "Meats. Willst Thou Feed ?";
			
			// Rects inside the group are relative to its corner, which sits at one seventh of the
			// screen width and one fifth of its height; the background is a fixed 512 by 256.
			GUI.BeginGroup( new Rect (Screen.width /7, Screen.height /5, 3.3f * Screen.width / 5, 3 * Screen.height / 5));
			
			GUI.DrawTexture( new Rect( 0, 0, 512, 256), myEatBackground, ScaleMode.ScaleToFit);
			
			GUI.Label( new Rect( 5 * Screen.width / 17,  1 * Screen.height /12, 200, 200), myText, myGuiStyle);
			
			
			if(GUI.Button( new Rect( 5 * Screen.width /17,  3 * Screen.height /12, 100, 100), myYeaButton, myGuiStyle)) 
			{
				// With no meat the prompt switches to a refusal and nothing else changes; the two
				// checks cannot both pass in one click.
				if(myMeat.myMeatCount == 0)
				{
				   myText = "Thou Dost Not Have Enough Meat..";
				   myInitialSwitch = 1;
				}
				
                if(myMeat.myMeatCount>0)
				{
					
					myStartVars = GameObject.FindWithTag("StartVars");
				
				    StartingVariableSet tStartScript = (StartingVariableSet)myStartVars.GetComponent("StartingVariableSet");
					
					tStartScript.myCounterEat = tStartScript.myCounterEat + 1;
				
				// The roll is made once and kept until Nay clears myRandomSwitch, so repeated
				// meals in one opening show the same variant. Range with int arguments excludes
				// the maximum, giving 0, 1 or 2.
				if(myRandomSwitch == 0)
				{
				
				myRandomNumber = UnityEngine.Random.Range(0,3);
				
				myRandomSwitch = 1;
				}
				
				// Corruption picks one of five bands: up to 40, 41 to 80, 81 to 120, 121 to 160,
				// and above 160. For example, corruption 95 with roll 1 gives the tar line. The
				// text goes to GUIScriptBase, not to this dialog's label.
				if(myMeat.myCorruption <= 40)
				{
				
				if(myRandomNumber < 1)
				myGuiBase.myText = "You gain some relief as the heavy meat slides down your gullet...";
				
				if(myRandomNumber >= 1 && myRandomNumber < 2)
			    myGuiBase.myText = "You doggedly choke down the rancid meat, knowing the importance of a regular meal...";
				
				if(myRandomNumber >= 2)
				myGuiBase.myText = "You gum enthusiastically at the surprisingly tender meat...";
				
				}
				
				
				
				if(myMeat.myCorruption > 40 && myMeat.myCorruption <= 80)
				{
				
				if(myRandomNumber < 1)
				myGuiBase.myText = "Blood sprays down your chin as you chew the raw and heavy meat.";
				
				if(myRandomNumber >= 1 && myRandomNumber < 2)
			    myGuiBase.myText = "This meat is delicious! You lick the blood from your long fingers.";
				
				if(myRandomNumber >= 2)
				myGuiBase.myText = "The meat is crawling with maggots - you carefully pull them out and store them away for later meals.";
				
				}
				
				
				if(myMeat.myCorruption > 80 && myMeat.myCorruption <= 120)
				{
				
				if(myRandomNumber < 1)
				myGuiBase.myText = "Bones crunch laden meat tastes metallic.";
				
				if(myRandomNumber >= 1 && myRandomNumber < 2)
			    myGuiBase.myText = "This meat is filled with delicious, life-restoring tar.";
				
				if(myRandomNumber >= 2)
				myGuiBase.myText = "This meat is bloody, but you're not filled up...";
				
				}
				
				
				if(myMeat.myCorruption > 120 && myMeat.myCorruption <= 160)
				{
				
				if(myRandomNumber < 1)
				myGuiBase.myText = "Meat is unfilling.";
				
				if(myRandomNumber >= 1 && myRandomNumber < 2)
			    myGuiBase.myText = "Need more meat Still hunger.";
				
				if(myRandomNumber >= 2)
				myGuiBase.myText = "Taste of tin desire More chewing";
				
				}
				
				
				if(myMeat.myCorruption > 160)
				{
			
				if(myRandomNumber < 1)
				myGuiBase.myText = "eatbones drinkblood eatmore";
				
				if(myRandomNumber >= 1 && myRandomNumber < 2)
			    myGuiBase.myText = "eatmore eatmore hunger";
				
				if(myRandomNumber >= 2)
				myGuiBase.myText = "hunger hunger hunger hunger hunger hunger hunger hunger hunger hunger";
				
				}	
				
				
				
				// Only the positive-count branch reaches here, so each Yea spends exactly one meat
				// and adds 60 to the gauge.
				myMeat.myMeatCount = myMeat.myMeatCount - 1;
				
				myHunger.myHungerGauge = myHunger.myHungerGauge + 60;
				
				}
			}
			
			if(GUI.Button( new Rect( 7 * Screen.width /17,  3 * Screen.height /12, 100, 100), myNayButton, myGuiStyle)) 
			{
				// Nay restores normal time, clears the roll and the message for the next opening, and
				// disables this component to close the dialog.
				Time.timeScale = 1.0f;
				
				myRandomSwitch = 0;
				
				myInitialSwitch = 0;
				
				EatingScript tEatScript = (EatingScript)this.gameObject.GetComponent("EatingScript");
	
	            tEatScript.enabled = false;
			}
			
			GUI.EndGroup();
			
			
			
		 }
		
	}
