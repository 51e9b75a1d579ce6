/*
 * Destroys this pickup when the player touches it, playing its sound through the player's
 * AudioSource so the sound outlives the destroyed object.
 */
using UnityEngine;


[System.Serializable]
	public class FalseGoblet : MonoBehaviour
	{
		public AudioClip myGobletSFX;
		
		public void Update ()
		{
		}
		
		public void OnTriggerEnter(Collider other)
		{
			if(other.gameObject.tag == "Player")
			{
		    AudioSource myDamageSource = (AudioSource)other.gameObject.GetComponent("AudioSource");

			myDamageSource.PlayOneShot(myGobletSFX, 1.1f);
			
			Destroy(this.gameObject);
			}
		}
		
}
