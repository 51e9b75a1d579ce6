/*
 * Loads the DendyZone scene once the player is within 10 units and the player's GUIScriptBase has
 * myTalkSwitch set to 1, checked every frame.
 */
using System;
using UnityEngine;


[Serializable]
	public class GOTO_DENDY : MonoBehaviour
	{
		
		public void Update ()
		{
			
			GameObject player = GameObject.FindWithTag("Player");
			
			float distance = Vector3.Distance(transform.position, player.transform.position);
			
			GUIScriptBase guiScript = (GUIScriptBase)player.GetComponent("GUIScriptBase");
			
			if(distance < 10 && guiScript.myTalkSwitch == 1)
			Application.LoadLevel("DendyZone");
		}
		
}
