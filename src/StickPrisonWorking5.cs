/*
 * Handles the fifth step. Touching "Destination 5" in scenes 3, 9, 10 or 12 hides the marker and
 * the fifth figure, joystick and arrow. It then adds one to JoystickEvent.stickmancounter, sends
 * StickMan6 up from the main camera and enables the sixth destination, joystick and arrow. Only
 * scenes 3, 9 and 10 put the dummy in place of the figure. Any other scene, including 7, leaves
 * the contact unhandled.
 */
using UnityEngine;
public class StickPrisonWorking5 : MonoBehaviour {
	public GameObject stickprison1;
	public GameObject stickprison2;
	public GameObject stickprison3;
	public GameObject stickprison4;
	public GameObject stickprison5;
	public GameObject stickprison6;

	public GameObject stickprison1dummy;
	public GameObject stickprison2dummy;
	public GameObject stickprison3dummy;
	public GameObject stickprison4dummy;
	public GameObject stickprison5dummy;
	public GameObject stickprison6dummy;

	public GameObject destination;
	public GameObject destination2;
	public GameObject destination3;
	public GameObject destination4;
	public GameObject destination5;
	public GameObject destination6;
	public GameObject airportdestination;
	public GameObject jaildestination;
	

	public GameObject joystick1;
	public GameObject joystick2;
	public GameObject joystick3;
	public GameObject joystick4;
	public GameObject joystick5;
	public GameObject joystick6;
	public GameObject helijoystictriteleft;
	public GameObject helijoystickupdown;
	
	public GameObject arrow1;
	public GameObject arrow2;
	public GameObject arrow3;
	public GameObject arrow4;
	public GameObject arrow5;
	public GameObject arrow6;

	public GameObject busleft;
	public GameObject busright;
	public GameObject bushnadbrake;
	public GameObject busrace;
	public GameObject busbrake;
	public GameObject buslife;

	public GameObject busdummy;
	public GameObject bus;
	public GameObject buscamera;
	public GameObject destinationpos;
	void  Start (){
	
	}
	
	
	void  Update (){
	
	}
	
	void OnControllerColliderHit ( ControllerColliderHit hit)  {
		
		if (
            Application.loadedLevel == 3 ||
            Application.loadedLevel == 9 ||
            Application.loadedLevel == 10
            ) {
			if (hit.collider.name == "Destination 5")
			{
				// Hiding the marker also disables its collider, so repeated contacts while the
				// controller moves do not add to the counter again.
				hit.gameObject.SetActive (false);
				stickprison5.SetActive (false);
				stickprison5dummy.SetActive (true);
				
				joystick5.SetActive (false);
				arrow5.SetActive (false);
				// Shared static counter, one per finished stage across all the StickPrisonWorking
				// handlers.
				JoystickEvent.stickmancounter++;

					// SendMessageUpwards calls StickMan6 on the main camera object and its
					// parents.
					GameObject.FindWithTag("MainCamera").SendMessageUpwards("StickMan6");
                destination6.SetActive (true);
				joystick6.SetActive (true);
                arrow6.SetActive (true);
			}	
		}
		// Scene 12 reaches stage six too, but hides the figure without showing its dummy.
		if (
            Application.loadedLevel == 12
            ) {
			if (hit.collider.name == "Destination 5")
			{
				hit.gameObject.SetActive (false);
				stickprison5.SetActive (false);
				
				
				joystick5.SetActive (false);
				arrow5.SetActive (false);
				JoystickEvent.stickmancounter++;
				GameObject.FindWithTag("MainCamera").SendMessageUpwards("StickMan6");
				destination6.SetActive (true);
				joystick6.SetActive (true);
				arrow6.SetActive (true);
			}	
		}
	}
}
