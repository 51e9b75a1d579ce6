/*
 * A short-lived hit box that destroys itself once its accumulated time passes myTimeLimit, or on
 * touching an Enemy, Grave or Graves object. A hit plays a hurt sound on the player, takes one
 * hitpoint from the target and, for graves, raises the StartVars grave counter.
 */
using UnityEngine;

[System.Serializable]
public class AttackBoxScript : MonoBehaviour {
	
	public float myTimer = 0;
	public float myTimeLimit = 1;
	public AudioClip myEnemyHurtSound;
	// Update is called once per frame
	public void Update () {
	
		if (myTimer <= myTimeLimit){
			myTimer += Time.deltaTime;
		}
		
		// Destruction happens on the same frame the timer first exceeds the limit, e.g. 0.98 +
		// 0.03 = 1.01 with a limit of 1.
		if (myTimer > myTimeLimit){
		 Destroy(this.gameObject);
		}
	
	
	
	}
	
	
	
	public void OnTriggerEnter (Collider other){
		
		if (other.gameObject.tag == "Enemy" || other.gameObject.tag == "Grave" || other.gameObject.tag == "Graves"){
			if(other.gameObject.tag == "Grave" || other.gameObject.tag == "Graves"){
				
				GameObject variableSetter = GameObject.FindWithTag("StartVars");
				StartingVariableSet mySetGraves = (StartingVariableSet) variableSetter.GetComponent("StartingVariableSet");				
					mySetGraves.myCounterGraves += 1;
				
				
				
				
			}	
			GameObject player = GameObject.FindWithTag("Player");
		
			AudioSource playerSound = ( AudioSource)player.gameObject.GetComponent("AudioSource"); 
			
			playerSound.PlayOneShot(myEnemyHurtSound);
		
			HitPoints currentHitpoints = (HitPoints) other.gameObject.GetComponent("HitPoints");
		
			currentHitpoints.myHitpoints = currentHitpoints.myHitpoints -1;
			// Removing the box after a hit stops it dealing damage on later frames.
			Destroy(gameObject);
		}
			
	}



	
	public void Main (){}
	
	
}
