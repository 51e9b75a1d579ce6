using UnityEngine;

public class ShakeCamera : MonoBehaviour {
	public static float shakeInt = 50.0f;
	public float decrease = 5.0f;
	public float magnitude = 5.0f;
	private Quaternion myRestRotation;
	
	void Start(){
		// The shake jitters around the rotation the camera starts with.
		myRestRotation = Camera.main.transform.rotation;
	}
	
	void Update(){
		
		// Clamped first so a negative value from elsewhere stops the shake.
		if (shakeInt < 0)
			shakeInt = 0;
		if (shakeInt != 0)
			shakeInt -= 1 * decrease * shakeInt * Time.deltaTime;
		
		Transform cam = Camera.main.transform;
		
		if(shakeInt > 0){
			// Each frame starts again from the rest rotation, so the offsets don't add up.
			cam.rotation = myRestRotation;
			Quaternion rot = cam.rotation;
			// Offsets the raw quaternion components, not Euler angles, and scales the jitter by
			// the remaining intensity.
			rot.x = cam.rotation.x + Random.Range(magnitude*-1 * shakeInt, magnitude * shakeInt);
			cam.rotation = rot;
			rot = cam.rotation;
			rot.y = cam.rotation.y + Random.Range(magnitude*-1 * shakeInt, magnitude * shakeInt);
			cam.rotation = rot;
			rot = cam.rotation;
			rot.z = cam.rotation.z + Random.Range(magnitude*-1 * shakeInt, magnitude * shakeInt);
			cam.rotation = rot;
			
		}
	}
}
