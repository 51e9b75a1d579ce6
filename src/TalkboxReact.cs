/*
 * Each frame, while the "Player" object is closer than myDistanceAffect, sends this object's
 * description text to the player's GUIScriptBase. When myGlyphSwitch is 1, it also writes eight
 * description sigils to the SigilMasterList on "StartVars" and raises its myTestSwitch.
 */
using UnityEngine;

[System.Serializable]
public class TalkboxReact : MonoBehaviour 
{
	public Texture2D mySigil1;
	public Texture2D mySigil2;
	public Texture2D mySigil3;
	public Texture2D mySigil4;
	public Texture2D mySigil5;
	public Texture2D mySigil6;

	public string myTextDescription;
	public int myGlyphSwitch=0;
	public int myTextSwitch=1;
	public int myDistanceAffect=11;

	// Update is called once per frame
	public void Update () 
	{
		GameObject myWindowKeep = GameObject.FindWithTag ("StartVars");
		SigilMasterList myRefNewSlot = myWindowKeep.GetComponent("SigilMasterList") as SigilMasterList;

		GameObject myHero = GameObject.FindWithTag ("Player");
		
		if (myHero != null)
		{
			GUIScriptBase myMessageScript = myHero.GetComponent("GUIScriptBase") as GUIScriptBase;
			// Distance in world units; with the default of 11, a player 10.9 units away triggers
			// the writes and one 11 units away does not.
			float distanceTest=Vector3.Distance(transform.position, myHero.transform.position);
		
			if (distanceTest < myDistanceAffect)
			{
				if (myGlyphSwitch==1)
				{
					// Expects myDescriptionSigils to hold at least eight entries; mySigil3 and
					// mySigil5 each fill two neighbouring slots.
					myRefNewSlot.myDescriptionSigils[0]=mySigil1;
					myRefNewSlot.myDescriptionSigils[1]=mySigil2;
					myRefNewSlot.myDescriptionSigils[2]=mySigil3;
					myRefNewSlot.myDescriptionSigils[3]=mySigil3;
					myRefNewSlot.myDescriptionSigils[4]=mySigil4;
					myRefNewSlot.myDescriptionSigils[5]=mySigil5;
					myRefNewSlot.myDescriptionSigils[6]=mySigil5;
					myRefNewSlot.myDescriptionSigils[7]=mySigil6;
					myRefNewSlot.myTestSwitch=1;
				}
				if (myTextSwitch==1)
					myMessageScript.myText=myTextDescription;
			}			
		}
	}
}
