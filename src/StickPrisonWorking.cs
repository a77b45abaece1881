/*
 * Moves a staged sequence forward one step when the character controller on this object touches
 * the first destination marker. Unity calls OnControllerColliderHit on each contact, and the
 * handler picks a branch by the loaded scene's build index. The branch hides the touched marker,
 * the first figure and its joystick and arrow, and adds one to the shared static
 * JoystickEvent.stickmancounter. It then sends StickMan2 up from the main camera and turns on the
 * second arrow, destination and joystick. Scene 7 accepts two different markers, and each one
 * enables a different next destination.
 */
using UnityEngine;
public class StickPrisonWorking : MonoBehaviour {
	public GameObject stickprison1;
	public GameObject stickprison2;
	public GameObject stickprison3;
	public GameObject stickprison4;
	public GameObject stickprison5;
	public GameObject stickprison6;

	/// <summary>
	/// Dummies shown in place of a figure once its stage is done; stickprison1dummy is enabled in
	/// scenes 3, 4, 6, 9 and 10 and on the scene-7 "Destination 7" path.
	/// </summary>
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
	public GameObject destination8;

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
	/// Pose the first figure is moved to in scene 7's "Destination" branch.
	/// </summary>
	public GameObject stickmanpos;
	void  Start (){
	
	}


	void  Update (){
	
	}

	void OnControllerColliderHit ( ControllerColliderHit hit)  {

		// A scene has only one build index, so at most one of the three level blocks below runs
		// per contact.
		if (Application.loadedLevel == 3 || Application.loadedLevel == 4 || Application.loadedLevel == 6 || Application.loadedLevel == 9 ||Application.loadedLevel == 10) {
			if (hit.collider.name == "Destination")
			{
				// Deactivating the touched marker also disables its collider, so later contacts
				// during movement cannot run this block again and add to the counter twice.
				hit.gameObject.SetActive (false);
				stickprison1.SetActive (false);
				stickprison1dummy.SetActive (true);

								joystick1.SetActive (false);
								arrow1.SetActive (false);
								// Static counter shared with the other StickPrisonWorking
								// handlers; each finished stage adds one.
								JoystickEvent.stickmancounter++;
               GameObject.FindWithTag("MainCamera").SendMessageUpwards("StickMan2");
				arrow2.SetActive (true);
				destination2.SetActive (true);
				joystick2.SetActive (true);
			}	
					}

		if (Application.loadedLevel == 7) {
				
			if (hit.collider.name == "Destination")
			{
				hit.gameObject.SetActive (false);
				stickprison1.SetActive (false);
				
				
				joystick1.SetActive (false);
				arrow1.SetActive (false);
				// On this path the figure is not swapped for its dummy; it stays inactive and is
				// moved to the stickmanpos position and rotation.
				stickprison1.transform.position=stickmanpos.transform.position;
				stickprison1.transform.rotation=stickmanpos.transform.rotation;
				JoystickEvent.stickmancounter++;
				GameObject.FindWithTag("MainCamera").SendMessageUpwards("StickMan2");
				arrow2.SetActive (true);
				destination2.SetActive (true);
				joystick2.SetActive (true);
			}	
			// Alternative scene-7 marker: it shows the dummy and enables destination8 instead of
			// destination2.
			if (hit.collider.name == "Destination 7")
			{
				
				hit.gameObject.SetActive (false);
				stickprison1.SetActive (false);
				stickprison1dummy.SetActive (true);
				
				joystick1.SetActive (false);
				arrow1.SetActive (false);
				JoystickEvent.stickmancounter++;
				GameObject.FindWithTag("MainCamera").SendMessageUpwards("StickMan2");
				arrow2.SetActive (true);
				destination8.SetActive (true);
				joystick2.SetActive (true);
			}	
		}
		
		// Scene 12 neither shows the dummy nor moves the figure.
		if (Application.loadedLevel == 12) {
			
			if (hit.collider.name == "Destination")
			{
				hit.gameObject.SetActive (false);
				stickprison1.SetActive (false);
				
				
				joystick1.SetActive (false);
				arrow1.SetActive (false);
				JoystickEvent.stickmancounter++;
				GameObject.FindWithTag("MainCamera").SendMessageUpwards("StickMan2");
				arrow2.SetActive (true);
				destination2.SetActive (true);
				joystick2.SetActive (true);
			}	
		}

	}
}
