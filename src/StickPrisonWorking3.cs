/*
 * Handles the third step, where the outcome depends most on the scene. On "Destination 3", scenes
 * 3 and 6 end the on-foot stages and switch to the bus. The bus, its camera, life display and
 * airport destination appear, the bus dummy is hidden, LevelStart.count becomes 2 and five bus
 * control textures are enabled. Scenes 9, 10, 7 and 12 instead enable the fourth arrow,
 * destination and joystick, and scene 7 also accepts "Destination 9", which enables destination10.
 * Scene 4 only retires the third stage. Every branch adds one to JoystickEvent.stickmancounter.
 */
using UnityEngine;
public class StickPrisonWorking3 : MonoBehaviour {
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
	/// Target enabled only by scene 7's "Destination 9" path.
	/// </summary>
	public GameObject destination10;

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
	/// Pose the third figure is moved to in scene 7's "Destination 3" branch.
	/// </summary>
	public GameObject stickmanpos;
	void  Start (){
	
	}
	
	
	void  Update (){
	
	}
	
	void OnControllerColliderHit ( ControllerColliderHit hit)  {
		
		// Scenes 3 and 6 hand control to the bus at this step instead of starting a fourth figure
		// stage.
		if (
		     Application.loadedLevel == 3 ||
		     Application.loadedLevel == 6
		     ) {
			if (hit.collider.name == "Destination 3")
			{
				hit.gameObject.SetActive (false);
				stickprison3.SetActive (false);
				stickprison3dummy.SetActive (true);
				
				joystick3.SetActive (false);
				arrow3.SetActive (false);
				JoystickEvent.stickmancounter++;
// StickMan4 is sent here too, although this branch enables no fourth stage.
GameObject.FindWithTag("MainCamera").SendMessageUpwards("StickMan4");

                // Turns on the bus, its camera, its life display and the airport target, and hides
                // the bus dummy.
                buscamera.SetActive (true);
                busdummy.SetActive (false);
                airportdestination.SetActive (true);
                bus.SetActive (true);
                buslife.SetActive (true);

                // Static value in LevelStart; the bus branches here and in StickPrisonWorking6 set
                // it to 2.
                LevelStart.count = 2;
                // The five control objects are not activated; only their UITexture components are
                // enabled, so each object must carry one or the access throws.
                busrace.GetComponent<UITexture> ().enabled = true;
                busbrake.GetComponent<UITexture> ().enabled = true;
                bushnadbrake.GetComponent<UITexture> ().enabled = true;
                busright.GetComponent<UITexture> ().enabled = true;
                busleft.GetComponent<UITexture> ().enabled = true;
                
			}	
		}
		// Scenes 9 and 10 continue to a fourth figure stage and show the dummy.
		if (Application.loadedLevel == 9 || Application.loadedLevel == 10) {
			if (hit.collider.name == "Destination 3")
			{
				hit.gameObject.SetActive (false);
				stickprison3.SetActive (false);
				stickprison3dummy.SetActive (true);
				
				joystick3.SetActive (false);
				arrow3.SetActive (false);
				JoystickEvent.stickmancounter++;
				arrow4.SetActive (true);
				GameObject.FindWithTag("MainCamera").SendMessageUpwards("StickMan4");
                
				destination4.SetActive (true);
				joystick4.SetActive (true);
			}	
		}
		// Scene 4 stops after retiring the third figure: it sends no message and enables no
		// further stage.
		if (Application.loadedLevel == 4) {
			if (hit.collider.name == "Destination 3")
			{
				hit.gameObject.SetActive (false);
				stickprison3.SetActive (false);
				stickprison3dummy.SetActive (true);
				
				joystick3.SetActive (false);
				arrow3.SetActive (false);
				JoystickEvent.stickmancounter++;

			}	
		}
		if (Application.loadedLevel == 7) {
			
			if (hit.collider.name == "Destination 3")
			{
				hit.gameObject.SetActive (false);
				stickprison3.SetActive (false);
				
				
				joystick3.SetActive (false);
				arrow3.SetActive (false);
				JoystickEvent.stickmancounter++;
				arrow4.SetActive (true);
				GameObject.FindWithTag("MainCamera").SendMessageUpwards("StickMan4");
				// In scene 7 the hidden figure is moved to stickmanpos instead of being replaced
				// by its dummy.
				stickprison3.transform.position=stickmanpos.transform.position;
				stickprison3.transform.rotation=stickmanpos.transform.rotation;
                destination4.SetActive (true);
                joystick4.SetActive (true);
			}	
			// Scene 7's alternate route shows the dummy and enables destination10 instead of
			// destination4.
			if (hit.collider.name == "Destination 9")
			{
				
				hit.gameObject.SetActive (false);
				stickprison3.SetActive (false);
				stickprison3dummy.SetActive (true);
				
				joystick3.SetActive (false);
				arrow3.SetActive (false);
				JoystickEvent.stickmancounter++;
				arrow4.SetActive (true);
				GameObject.FindWithTag("MainCamera").SendMessageUpwards("StickMan4");
				destination10.SetActive (true);
				joystick4.SetActive (true);
			}	
		}
		
		// Scene 12 continues to stage four without a dummy or a move.
		if (Application.loadedLevel == 12) {
			
			if (hit.collider.name == "Destination 3")
			{
				hit.gameObject.SetActive (false);
				stickprison3.SetActive (false);
				
				
				joystick3.SetActive (false);
				arrow3.SetActive (false);
				JoystickEvent.stickmancounter++;
				arrow4.SetActive (true);
				GameObject.FindWithTag("MainCamera").SendMessageUpwards("StickMan4");
				destination4.SetActive (true);
				joystick4.SetActive (true);
			}	
		}
		
		
	}
}
