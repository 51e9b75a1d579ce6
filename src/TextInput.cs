using UnityEngine;

[System.Serializable]
public class TextInput : MonoBehaviour {

	public GUIText myQuestion;
	public int mySwitch=0;
	public float myTimer=0;
	public string myAnswer;
	
	// Update is called once per frame
	public void Update () {
	// inputString holds only the characters typed this frame, so each one is handled in order.
	foreach (char c in Input.inputString) {
        // Backspace - Remove the last character
        if (c == "\b"[0]) {
            // Guards against Substring on empty text when backspace is pressed with nothing typed.
            if (guiText.text.Length != 0){
                guiText.text = guiText.text.Substring(0, guiText.text.Length - 1);
            	}
        }
        // End of entry
        else if (c == "\n"[0] || c == "\r"[0]) {
            // Enter keeps the text shown, so any later keys append to the submitted answer.
            myAnswer=guiText.text;
            }
    // Normal text input - just append to the end
        else {
            guiText.text += c;
            }
        }
    }
}
