using UnityEngine;

[System.Serializable]
public class LoadScript : MonoBehaviour {

	public int myLoadSwitch = 0;
	public Texture2D myGUIButton1;
	public Texture2D myGUIButton2;
	public Texture2D myGUIButton3;
	// Tagged Loader, with LoaderRef and CarryToNewScene, so it lasts into the loaded levels.
	public GameObject myLoader;

	public void OnGUI () {
		// TitleScreen's Load button sets myLoadSwitch; the slots sit where SaveMenu draws them.
		if(myLoadSwitch == 1){
			GUI.depth = -3;
			if(GUI.Button(new Rect((Screen.width - 512) / 2, 1.4f * Screen.height / 5, 512, Screen.height / 9), myGUIButton1))
				LoadSlot(1);
			if(GUI.Button(new Rect((Screen.width - 512) / 2, 2 * Screen.height / 5, 512, Screen.height / 9), myGUIButton2))
				LoadSlot(2);
			if(GUI.Button(new Rect((Screen.width - 512) / 2, 2.6f * Screen.height / 5, 512, Screen.height / 9), myGUIButton3))
				LoadSlot(3);
		}
	}

	// DreamSeq waits in DreamZone by the slot's corruption, then loads the saved level, whose
	// StartingVariableSet restores the slot.
	public void LoadSlot (int mySlot) {
		GameObject myNewLoader = (GameObject)Instantiate(myLoader, Vector3.zero, Quaternion.identity);
		LoaderRef myLoaderRef = (LoaderRef)myNewLoader.GetComponent("LoaderRef");
		myLoaderRef.myLoadSlot = mySlot;
		myLoadSwitch = 0;
		Application.LoadLevel("DreamZone");
	}
}
