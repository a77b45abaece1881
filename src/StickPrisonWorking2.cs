/*
 * Handles the second step of the same chain: touching "Destination 2" hides that marker, the
 * second figure, joystick and arrow, adds one to JoystickEvent.stickmancounter, sends StickMan3 up
 * from the main camera and enables the third arrow, destination and joystick.
 * Application.loadedLevel chooses the branch. The branches differ only in whether the dummy is
 * shown or the figure is moved to stickmanpos. Scene 7 also accepts "Destination 8", which enables
 * destination9 instead of destination3.
 */
using UnityEngine;
public class StickPrisonWorking2 : MonoBehaviour {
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
	/// <summary>
	/// Next target, enabled only by scene 7's "Destination 8" path.
	/// </summary>
	public GameObject destination9;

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
	/// <summary>
	/// Pose the second figure is moved to in scene 7's "Destination 2" branch.
	/// </summary>
	public GameObject stickmanpos;
	void  Start (){
	
	}
	
	
	void  Update (){
	
	}
	
	void OnControllerColliderHit ( ControllerColliderHit hit)  {
		 
		
		// Scenes 3, 4, 6, 9 and 10 swap the figure for its dummy.
		if (Application.loadedLevel == 3 || Application.loadedLevel == 4 || Application.loadedLevel == 6 ||Application.loadedLevel == 9 ||Application.loadedLevel == 10) {
			if (hit.collider.name == "Destination 2")
			{
				// Hiding the marker turns off its collider, so this contact is counted once rather
				// than on every frame of movement against it.
				hit.gameObject.SetActive (false);
				stickprison2.SetActive (false);
				stickprison2dummy.SetActive (true);
				
				joystick2.SetActive (false);
				arrow2.SetActive (false);
				JoystickEvent.stickmancounter++;
				arrow3.SetActive (true);
				GameObject.FindWithTag("MainCamera").SendMessageUpwards("StickMan3");
				destination3.SetActive (true);
				joystick3.SetActive (true);
			}	
		}
		
		if (Application.loadedLevel == 7) {
			
			if (hit.collider.name == "Destination 2")
			{
				hit.gameObject.SetActive (false);
				stickprison2.SetActive (false);
				
				
				joystick2.SetActive (false);
				arrow2.SetActive (false);
												// Same static counter the first-step handler
												// increments.
												JoystickEvent.stickmancounter++;  
				arrow3.SetActive (true);
				// The figure was deactivated above and is now moved to stickmanpos; this path
				// shows no dummy.
				stickprison2.transform.position=stickmanpos.transform.position;
				stickprison2.transform.rotation=stickmanpos.transform.rotation;
				
				GameObject.FindWithTag("MainCamera").SendMessageUpwards("StickMan3");
				destination3.SetActive (true);
				joystick3.SetActive (true);
			}	
			// Scene 7's other route: it shows the dummy and enables destination9 rather than
			// destination3.
			if (hit.collider.name == "Destination 8")
			{
				
				hit.gameObject.SetActive (false);
				stickprison2.SetActive (false);
				stickprison2dummy.SetActive (true);
				
				joystick2.SetActive (false);
				arrow2.SetActive (false);
				JoystickEvent.stickmancounter++;
				arrow3.SetActive (true);
				GameObject.FindWithTag("MainCamera").SendMessageUpwards("StickMan3");
				destination9.SetActive (true);
				joystick3.SetActive (true);
			}	
		}
		
		// Scene 12 hides the figure without a dummy or a move.
		if (Application.loadedLevel == 12) {
			
			if (hit.collider.name == "Destination 2")
			{
				hit.gameObject.SetActive (false);
				stickprison2.SetActive (false);
				
				
				joystick2.SetActive (false);
				arrow2.SetActive (false);
				JoystickEvent.stickmancounter++;
				arrow3.SetActive (true);
				GameObject.FindWithTag("MainCamera").SendMessageUpwards("StickMan3");
				destination3.SetActive (true);
				joystick3.SetActive (true);
			}	
		}
		
		
	}

}
