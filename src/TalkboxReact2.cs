/*
 * Each time an object tagged "Player" enters this trigger, sends the description text to the
 * player's GUIScriptBase. When myGlyphSwitch is 1, it also writes eight sigils to the
 * SigilMasterList, with mySigil3 and mySigil5 each used twice, and raises myTestSwitch.
 */
using UnityEngine;

[System.Serializable]
public class TalkboxReact2 : MonoBehaviour 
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

	public void OnTriggerEnter(Collider other) 
	{
		if(other.gameObject.tag=="Player"){
			GameObject myWindowKeep = GameObject.FindWithTag ("StartVars");
			SigilMasterList myRefNewSlot = myWindowKeep.GetComponent("SigilMasterList") as SigilMasterList;
		
			GameObject myHero = GameObject.FindWithTag ("Player");
			// The message target is whatever FindWithTag returns for "Player", which is not
			// necessarily the collider that entered.
			GUIScriptBase myMessageScript = myHero.GetComponent("GUIScriptBase") as GUIScriptBase;
			if (myGlyphSwitch==1)
			{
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
