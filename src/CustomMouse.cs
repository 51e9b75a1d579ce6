/*
 * Hides the system cursor at start and, while myMouseLock is 0, draws cursorImage at the mouse
 * each GUI pass; 1 locks the cursor instead.
 */
using UnityEngine;

[System.Serializable]
public class CustomMouse : MonoBehaviour {
	
	public Texture cursorImage;
	public int myMouseLock = 0;

	
	// Use this for initialization
	public void Start () {
	
		Screen.showCursor = false;
		
	
	
	
	}


	public void OnGUI (){

     	if (myMouseLock == 0){    
			GUI.depth = -20;
			Vector3 mousePos = Input.mousePosition;
			// GUI y grows downward, hence Screen.height minus mouse y; the image sits 2 pixels
			// left and 3 up.
			Rect pos = new Rect(mousePos.x - 2, Screen.height - mousePos.y-3, cursorImage.width, cursorImage.height);
			GUI.Label(pos, cursorImage);
			
			
		}
		
		if (myMouseLock == 1)
		{	
			Screen.lockCursor = true;
			
		}
	}
	
	
	public void Main (){}
}
