/*
 * Homes toward the player found in Awake, at a speed proportional to the remaining distance, so it
 * slows as it closes in.
 */
using UnityEngine;

[System.Serializable]
public class ProjectileScript : MonoBehaviour {
	
	public Transform myTarget;
	public GameObject myPlayer;
	public float mySpeed;
	
	// Use this for initialization
	public ProjectileScript() {
		mySpeed = 0.2f;
	}
	
	public void Awake () {
		myPlayer = GameObject.FindWithTag("Player");
		myTarget = myPlayer.transform;
	}
	
	// Update is called once per frame
	public void Update () {
		 CharacterController controller = (CharacterController) GetComponent( typeof(CharacterController) );
	 	 // SimpleMove treats this as a velocity, ignores its y component and adds gravity itself.
	 	 controller.SimpleMove ((myTarget.position - transform.position) * mySpeed * Time.deltaTime);
	}
}
