/*
 * Teleports the Player-tagged object to myDestination whenever a collider tagged MainCamera enters
 * this trigger.
 */
using UnityEngine;


[System.Serializable]
public class SludgeDoor : MonoBehaviour
{
	
    public GameObject myDestination = null;
  
    void OnTriggerEnter (Collider other){
		GameObject myPlayer = GameObject.FindWithTag("Player");
		if(other.gameObject.tag == "MainCamera") {
			myPlayer.transform.position = myDestination.transform.position;
		}
	
    }
}
