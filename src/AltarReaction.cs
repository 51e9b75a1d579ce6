/*
 * Each frame, finds the Player-tagged object and checks whether it is within myRange, praying
 * (myPrayerSwitch 1), not timed out, and has a pray timer of at least 10. The first frame all of
 * these hold, the altar plays a laugh, shows its mesh, adds 10 corruption to the player and spawns
 * prizes. mySwitch then latches so the reward fires once.
 */
using UnityEngine;

    [System.Serializable]
	public class AltarReaction : MonoBehaviour {
		
		public int myRange = 40;
		public int mySwitch = 0;
		/// <summary>
		/// 1 spawns one prize at point 1, 2 adds point 2, and 3 adds points 2 and 3; any other
		/// value gives just the one prize.
		/// </summary>
		public int myItemNo = 1;
		public GameObject mySpawnPoint1;
		public GameObject mySpawnPoint2;
		public GameObject mySpawnPoint3;
	    public AudioClip myDevilLaugh;
	    public GameObject myPrize;
	    
	
	
	    public void Update (){
		GameObject player = GameObject.FindWithTag("Player");
	
	
	    	// With no Player-tagged object, the frame does nothing.
	    	if(player != null){
				float distance = Vector3.Distance(this.transform.position, player.transform.position);
				PrayScript playerPraying = (PrayScript) player.gameObject.GetComponent("PrayScript");
				MeshRenderer myRenderer = (MeshRenderer) this.transform.gameObject.GetComponent("MeshRenderer");
				
				
			if (distance <= myRange){
				if (playerPraying.myPrayerSwitch == 1){
					if (playerPraying.myPrayerTimeOut == 0){	
						if (mySwitch == 0){
							// Example: distance 35 with myRange 40, switch 1, timeout 0, mySwitch
							// 0 and pray timer 10 passes every check.
							if (playerPraying.myPrayTimer >= 10) {
							
							audio.PlayOneShot(myDevilLaugh,5);
							
							myRenderer.enabled = true;

							GUICounter myCorruptMod = (GUICounter) player.gameObject.GetComponent(typeof(GUICounter));
							HungerScript myHungerMod = (HungerScript) player.gameObject.GetComponent(typeof(HungerScript));
							DepressionSystem myDepressMod = (DepressionSystem) player.gameObject.GetComponent(typeof(DepressionSystem));
							HitPoints myLife = (HitPoints) player.gameObject.GetComponent(typeof(HitPoints));
							myCorruptMod.myCorruption += 10;
							Instantiate(myPrize, mySpawnPoint1.transform.position, Quaternion.identity);
							
							if (myItemNo == 2){
								Instantiate(myPrize, mySpawnPoint2.transform.position, Quaternion.identity);
							}
							
							if (myItemNo == 3){
								Instantiate(myPrize, mySpawnPoint2.transform.position, Quaternion.identity);
								Instantiate(myPrize, mySpawnPoint3.transform.position, Quaternion.identity);
							}		
							// Latching to 1 makes the mySwitch check fail on every later frame.
							mySwitch = 1;
							}
						}
					}
				}
			}				
			}


	    }
	    public void Main (){}
	    	
	}
