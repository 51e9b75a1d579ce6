/*
 * Hides the skybox on the object tagged "MainCamera" when the player enters this trigger, and
 * leaves its material unchanged.
 */
using UnityEngine;

[System.Serializable]
public class TurnSkyboxOff : MonoBehaviour {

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
			myRefSky.enabled=false;
		}
	}
}
