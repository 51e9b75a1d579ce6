using UnityEngine;

[System.Serializable]
public class HitPoints : MonoBehaviour {

	// A float, as VariableCache and SaveMenu cut it to a whole number when they keep it.
	public float myHitpoints = 5;
}
