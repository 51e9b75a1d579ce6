using UnityEngine;

/// <summary>
/// Pizza trigger. When touched by the player it feeds Drac, advances Superdrac2's counter, and
/// moves itself to the hide spot.
/// </summary>
public class SuperdracPizza : MonoBehaviour {
	public GameObject mySuperDrac;
	public GameObject myPizzaHide;
	public Superdrac2 myDracConvo;
	public TalkboxReact myDracDescription;
	public AudioClip mySound;
	public void OnTriggerEnter(Collider other) {
		//This is used to check if we collide with an item tagged as "Player". Also, use of audio objects requires this to be as an "other" object, to prevent the trigger continuing to pass "nothing" as the thing that it passed it as.
		if (other.gameObject.tag == "Player") {
			//This is the link to the main superdrac, which will be responsible for setting this and that as active triggers.
			myDracConvo = (Superdrac2)mySuperDrac.GetComponent("Superdrac2");
			myDracDescription = (TalkboxReact)mySuperDrac.GetComponent("TalkboxReact");
		// The first two deliveries (counter 0 and 1) ask for another pizza; the third, which takes
		// the counter to 3, uses the elated text.
		if (myDracConvo.myDracSwitch < 2) {
		//This is where we're setting that switch to active.
		audio.PlayOneShot(mySound);
				myDracDescription.myTextDescription = "You must give him the pizza. He must have pizza. [T]";
				// Re-enabling is needed because Superdrac2 turned itself off after handing over
				// the pizza. Clearing its flags lets the next answer bring a pizza again.
				myDracConvo.enabled = true;
				myDracConvo.myDracSwitch = myDracConvo.myDracSwitch+1;
				myDracConvo.myPizzaSwitch = 0;
				myDracConvo.myTurnOffPizza = 0;
				myDracConvo.myText = "SUPERDRACULA: (With terrifying strength, he rips the pizza into misshapen handfuls and has shoved the entire thing into his mouth within seconds. He swallows. Antsy, he gnaws the greasy cardboard.) I'm...I don't normally eat this much, I skipped lunch. Get us another pizza. Make sure they know it's for more than one person...you've gotta tell them. (He's really sweating. He seems winded from the effort of eating.)";
				transform.position=myPizzaHide.transform.position;
				
		} else {
			audio.PlayOneShot(mySound);
			myDracDescription.myTextDescription = "He is elated. [T]";
			myDracConvo.enabled = true;
				myDracConvo.myDracSwitch = myDracConvo.myDracSwitch+1;
				myDracConvo.myPizzaSwitch = 0;
				myDracConvo.myTurnOffPizza = 0;
				myDracConvo.myText = "SUPERDRACULA: (His voice is muffled by pizza and cardboard he's devouring. He has apparently obtained the game cartridge. You are so happy for him.)";
				transform.position=myPizzaHide.transform.position;
		}
		}

			}
}
