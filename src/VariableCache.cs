/*
 * Awake copies the scene name, the player's stats and the run counters into plain fields. Grave
 * and eat counts come from StartingVariableSet on "StartVars". Health, meat, goblet, corruption,
 * hunger and depression come from components on the "Player" object. Both tagged objects must
 * exist when Awake runs, and the copied values replace the field defaults.
 */
using UnityEngine;

[System.Serializable]
public class VariableCache : MonoBehaviour {

	public int myMeatVariable=0;
	public int myGobletVariable=0;
	public int myHungerVariable=500;
	public int myHealthVariable=5;
	public int myDepressionVariable=100;
	public int myScenePosition=0;
	public string myLastSceneLoaded;
	public int myCorruptionVariable=0;
	public int myGravesCount=0;
	public int myEatenCount=0;

	public void Awake () {
	
		myLastSceneLoaded = Application.loadedLevelName;

		GameObject curPlayer = GameObject.FindWithTag ("Player");
		GameObject varStartWindow = GameObject.FindWithTag ("StartVars");
		StartingVariableSet myRefStartBasic = varStartWindow.GetComponent("StartingVariableSet") as StartingVariableSet;
		myGravesCount=myRefStartBasic.myCounterGraves;
		myEatenCount=myRefStartBasic.myCounterEat;


		HitPoints myRefHealth = curPlayer.gameObject.GetComponent("HitPoints") as HitPoints;
		// The cast drops any fraction, so 4.7 hit points are stored as 4.
		myHealthVariable=(int)myRefHealth.myHitpoints;

		GUICounter myRefMeat = curPlayer.gameObject.GetComponent("GUICounter") as GUICounter;
		myMeatVariable=myRefMeat.myMeatCount;
		myGobletVariable=myRefMeat.myGobletCount;
		myCorruptionVariable=myRefMeat.myCorruption;

		HungerScript myRefHunger = curPlayer.gameObject.GetComponent("HungerScript") as HungerScript;
		myHungerVariable=(int)myRefHunger.myHungerGauge;

		DepressionSystem myRefDepression = curPlayer.gameObject.GetComponent("DepressionSystem") as DepressionSystem;
		myDepressionVariable=myRefDepression.myDepression;
	}

	public void Update ()
	{
	}
}
