/*
 * Grows the object's vertical scale by mySpeed per second, 0.3 by default, with no upper limit.
 */
using UnityEngine;

[System.Serializable]
public class RisingSludge : MonoBehaviour {
    
    public float mySpeed;
    
    public RisingSludge() => mySpeed = 0.3f;

    public void Update () {
    	float myScale = gameObject.transform.localScale.y + (mySpeed * Time.deltaTime);
		Vector3 myNewScale = gameObject.transform.localScale;
		myNewScale.y = myScale;
		gameObject.transform.localScale = myNewScale;
    }
}
