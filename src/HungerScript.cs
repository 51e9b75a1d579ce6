using UnityEngine;

[System.Serializable]
public class HungerScript : MonoBehaviour {

	public float myHungerGauge = 500;
	public float myHungerTimer = 0;

	public void Update () {
		// Counts game time; each whole second of it takes 1 from the gauge.
		myHungerTimer += Time.deltaTime;
		if(myHungerTimer >= 1){
			myHungerGauge -= 1;
			myHungerTimer = 0;
		}
	}
}
