/*
 * Handles the fourth step on touching "Destination 4". Scenes 3, 9, 10 and 12 move on to stage
 * five: its arrow, destination and joystick, and a StickMan5 message. Of these, only scenes 3, 9
 * and 10 show the dummy. Scene 7 instead moves the figure to stickmanpos and switches to the
 * helicopter phase: it sends Heli from the main camera, enables the jail destination, the
 * helicopter arrow and both helicopter joysticks, and sets LevelStart.count to 4. Scene 7's
 * "Destination 10" marker only retires the fourth stage.
 */
using UnityEngine;
public class StickPrisonWorking4 : MonoBehaviour {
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
	/// <summary>
	/// Helicopter guide arrow, enabled only on the scene-7 "Destination 4" path.
	/// </summary>
	public GameObject arrowheli;

	public GameObject busleft;
	public GameObject busright;
	public GameObject bushnadbrake;
	public GameObject busrace;
	public GameObject busbrake;
	public GameObject buslife;

	public GameObject busdummy;
	public GameObject bus;
	public GameObject buscamera;
	public GameObject stickmanpos;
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
			if (hit.collider.name == "Destination 4")
			{
				// Deactivating the touched marker disables its collider, so the stage is counted
				// once.
				hit.gameObject.SetActive (false);
				stickprison4.SetActive (false);
				stickprison4dummy.SetActive (true);
				
				joystick4.SetActive (false);
				arrow4.SetActive (false);
				JoystickEvent.stickmancounter++;

                arrow5.SetActive (true);
                GameObject.FindWithTag("MainCamera").SendMessageUpwards("StickMan5");


				destination5.SetActive (true);
				joystick5.SetActive (true);
			}	
		}
		if (
            Application.loadedLevel == 12
            ) {
			// Scene 12 continues to stage five but hides the figure without a dummy.
			if (hit.collider.name == "Destination 4")
			{
				hit.gameObject.SetActive (false);
				stickprison4.SetActive (false);
				
				joystick4.SetActive (false);
				arrow4.SetActive (false);
				JoystickEvent.stickmancounter++;
				arrow5.SetActive (true);
				GameObject.FindWithTag("MainCamera").SendMessageUpwards("StickMan5");
				
				destination5.SetActive (true);
				joystick5.SetActive (true);
			}	
		}
		if (Application.loadedLevel == 7) {
			if (hit.collider.name == "Destination 4")
			{
				hit.gameObject.SetActive (false);
				stickprison4.SetActive (false);

                
				joystick4.SetActive (false);
				arrow4.SetActive (false);
				JoystickEvent.stickmancounter++;
                
				// The figure, already inactive, is moved to stickmanpos before the helicopter
				// phase starts.
				stickprison4.transform.position=stickmanpos.transform.position;
				stickprison4.transform.rotation=stickmanpos.transform.rotation;
				GameObject.FindWithTag("MainCamera").SendMessageUpwards("Heli");
				jaildestination.SetActive (true);
				arrowheli.SetActive (true);
				// Same LevelStart static that the bus branches set to 2; the helicopter branches
				// here and in StickPrisonWorking6 set it to 4.
				LevelStart.count = 4;
				helijoystickupdown.SetActive (true);
				helijoystictriteleft.SetActive (true);
			}	
			// End of scene 7's alternate route: it shows the dummy and counts the stage, but sends
			// no message and enables nothing next.
			if (hit.collider.name == "Destination 10")
			{
				
				hit.gameObject.SetActive (false);
				stickprison4.SetActive (false);
				joystick4.SetActive (false);
				stickprison4dummy.SetActive (true);
				arrow4.SetActive (false);
				
				JoystickEvent.stickmancounter++;
			
			}
		}
		 
		
	}
}
