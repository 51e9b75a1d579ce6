using UnityEngine;

    [System.Serializable]
	public class AutoPause : MonoBehaviour {
		
		
		// Update is called once per frame
		public void Update () {
			// Game time runs only while some key is held; releasing all keys freezes it.
			if(Input.anyKey){	
				Time.timeScale = 1;	
			}else{
				Time.timeScale = 0;
			}		
		}
		public void Main (){}
	}
