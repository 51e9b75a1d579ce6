using UnityEngine;

[System.Serializable]
public class LoaderRef : MonoBehaviour {

	// The save slot to load, 1 to 3; DreamSeq and StartingVariableSet read it.
	public int myLoadSlot = 0;
}
