/*
 * When the player enters the trigger, turns myLight's Light on or off according to the flags; if
 * both are set it ends off, because the off check runs last.
 */
using UnityEngine;

[System.Serializable]
public class ToggleLight : MonoBehaviour {

	public GameObject myLight;
	public int myLightTurnOn=0;
	public int myLightTurnOff=0;

	public void OnTriggerEnter(Collider other) 
	{
	
		if(other.gameObject.tag=="Player")
		{
			Light curLight;
			curLight = myLight.GetComponent(typeof(Light)) as Light;
			
			if (myLightTurnOn==1)
				curLight.enabled=true;
			
			if (myLightTurnOff==1)
				curLight.enabled=false;
		}
	}
}
