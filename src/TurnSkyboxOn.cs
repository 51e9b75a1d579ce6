/*
 * Shows the skybox on the "MainCamera" object when the player enters this trigger.
 */
using UnityEngine;

[System.Serializable]
public class TurnSkyboxOn : MonoBehaviour {

	public Material myNewSkybox;
	public int myDebug1;
	public int myDebug2;

	public void OnTriggerEnter(Collider other) 
	{
		if(other.gameObject.tag=="Player")
		{
			GameObject mySky = GameObject.FindWithTag ("MainCamera");
			Skybox myRefSky;
		
			myRefSky = mySky.gameObject.GetComponent(typeof(Skybox)) as Skybox;
			myRefSky.enabled=true;
			// If no new material is assigned, the skybox keeps its current one.
			if (myNewSkybox != null)
				myRefSky.material=myNewSkybox;
		}
	}
}
