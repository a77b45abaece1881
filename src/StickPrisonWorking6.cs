/*
 * Handles the sixth figure step on "Destination 6", with a different outcome per scene. Scene 9
 * turns off the main camera's Camera component and switches to the bus, setting LevelStart.count
 * to 2 as StickPrisonWorking3 does for scenes 3 and 6. Scene 10 only retires the sixth stage.
 * Scene 12 sends Heli and enables the jail destination, the helicopter arrow and both helicopter
 * joysticks with LevelStart.count set to 4, matching StickPrisonWorking4's scene-7 path.
 */
using UnityEngine;
public class StickPrisonWorking6 : MonoBehaviour {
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
	public GameObject destinationpos;
	void  Start (){
		
	}
	
	
	void  Update (){
		
	}
	
	void OnControllerColliderHit ( ControllerColliderHit hit)  {
		
		if (
            Application.loadedLevel == 9
            ) {
			if (hit.collider.name == "Destination 6")
			{
				// Hiding the touched marker turns off its collider, so the stage is counted once.
				hit.gameObject.SetActive (false);
				stickprison6.SetActive (false);
				stickprison6dummy.SetActive (true);
				
				joystick6.SetActive (false);
				arrow6.SetActive (false);
				JoystickEvent.stickmancounter++;
                // Only the Camera component is disabled; the object stays active and tagged, so
                // later FindWithTag("MainCamera") calls still find it.
                GameObject.FindWithTag("MainCamera").GetComponent<Camera> ().enabled=false;
                // Same bus hand-over as StickPrisonWorking3's scenes 3 and 6: the bus, its camera,
                // life display and airport target appear, and the dummy is hidden.
                buscamera.SetActive (true);
                busdummy.SetActive(false);
                airportdestination.SetActive(true);
                bus.SetActive(true);
                buslife.SetActive(true);
                
                LevelStart.count = 2;
				// Each bus control object must carry a UITexture, or the access throws.
				busrace.GetComponent<UITexture> ().enabled = true;
				busbrake.GetComponent<UITexture> ().enabled = true;
				bushnadbrake.GetComponent<UITexture> ().enabled = true;
				busright.GetComponent<UITexture> ().enabled = true;
				busleft.GetComponent<UITexture> ().enabled = true;
			}	
		}
		if (
            Application.loadedLevel == 10
            ) {
			// Scene 10 ends here: it shows the dummy and counts the stage, but enables nothing
			// next.
			if (hit.collider.name == "Destination 6")
			{
				hit.gameObject.SetActive (false);
				stickprison6.SetActive (false);
				stickprison6dummy.SetActive (true);
				
				joystick6.SetActive (false);
				arrow6.SetActive (false);
				JoystickEvent.stickmancounter++;
				
			}	
		}
		if (Application.loadedLevel == 12) {
			if (hit.collider.name == "Destination 6")
			{
				hit.gameObject.SetActive (false);
				stickprison6.SetActive (false);
				
				
				joystick6.SetActive (false);
				arrow6.SetActive (false);
				JoystickEvent.stickmancounter++;
				// Scene 12 switches to the helicopter phase, sending Heli upward from the main
				// camera.
				GameObject.FindWithTag("MainCamera").SendMessageUpwards("Heli");
				arrowheli.SetActive (true);
				
				LevelStart.count = 4;
				jaildestination.SetActive (true);
				helijoystickupdown.SetActive (true);
				helijoystictriteleft.SetActive (true);
			}	
		}
	}
}
