/*
 * On its first Update, moves the player to one of three preset points chosen by the
 * VariableCache's myScenePosition (values other than 1, 2 or 3 leave the player in place). It then
 * destroys its own GameObject, so the move happens only once.
 */
using UnityEngine;

[System.Serializable]
public class PositionOnSceneLoad : MonoBehaviour {

	public GameObject myTransformPoint1;
	public GameObject myTransformPoint2;
	public GameObject myTransformPoint3;
	
	// Use this for initialization
	public PositionOnSceneLoad() {
	}
	
	// Update is called once per frame
	public void Update () {
		VariableCache myVariableCache = (VariableCache)GameObject.FindWithTag("VariableCache").GetComponent("VariableCache");
		GameObject myPlayer = GameObject.FindWithTag ("Player");
		
		if(myVariableCache.myScenePosition == 1)
			myPlayer.transform.position = myTransformPoint1.transform.position;
		
		if(myVariableCache.myScenePosition == 2)
			myPlayer.transform.position = myTransformPoint2.transform.position;		
		
		if(myVariableCache.myScenePosition == 3)
			myPlayer.transform.position = myTransformPoint3.transform.position;		
		
		Destroy(this.gameObject);
	}
}
