/*
 * Acts as a one-shot trigger: once the Player-tagged object comes within myDist, it spawns myEnemy
 * in its place and destroys itself.
 */
using UnityEngine;


[System.Serializable]
public class SpawnEnemy : MonoBehaviour
{
	public float myDist = 40;
	public GameObject myEnemy = null;

    void Update () {


		
    	GameObject player = GameObject.FindWithTag("Player");
		
		if(player != null) {
			float distance = Vector3.Distance(transform.position, player.transform.position);
    	
			if(distance <= myDist){

				Object.Instantiate(myEnemy, transform.position, Quaternion.identity);
				
				Object.Destroy(gameObject);

			}
		}
    }
}
