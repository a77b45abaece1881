/*
 * Runs a two-horse delivery sequence from the character controller's collisions with colliders
 * named "destination" and "destination 1". The loaded scene index sets the order of the two stops
 * and what each stop leads to. A stop can hand control to the other horse by swapping joysticks,
 * arrows, the enabled JoystickEvent component and LevelStart.count. It can also start a truck
 * stage, or end the level with a delayed success dialog.
 */
using UnityEngine;
using System.Collections;

public class HorseWorking : MonoBehaviour 
{
	public GameObject horsedummy1;
	public GameObject horsedummy2;
	
	public GameObject destination1;
	public GameObject destination2;
	
	public GameObject joystick1;
	public GameObject joystick2;
	
	public GameObject horseplayer1;
	public GameObject horseplayer2;
	
	public GameObject arrow1;
	public GameObject arrow2;
	public GameObject arrow3;
	
	public GameObject truckdummy;
	public GameObject truckdrive;

	public GameObject truckcontrol;
	public GameObject truckcam;

	void Start () 
	{
		
	}

	void Update () 
	{
		
	}

	/// <summary>
	/// Unity calls this on each controller hit while moving. A branch can run again on later hits
	/// unless the objects it switches off stop further contact.
	/// </summary>
	void OnControllerColliderHit(ControllerColliderHit hit)
	{
		// In scenes 3 and 10, "destination" hands over from horse 1 to horse 2, and "destination
		// 1" then starts the truck stage.
		if(Application.loadedLevel == 3 || Application.loadedLevel == 10)
		{
			if(hit.collider.name == "destination")
			{
				destination1.SetActive(false);
				arrow1.SetActive(false);
				horsedummy1.SetActive(true);
				joystick1.SetActive(false);
				arrow2.SetActive(true);
				destination2.SetActive(true);
				LevelStart.count = 2;
				joystick2.SetActive(true);
				// Only the joystick component matching the newly active joystick object stays
				// enabled on the main camera. SetTar is then sent up the camera's hierarchy.
				GameObject.FindWithTag("MainCamera").GetComponent<JoystickEvent>().enabled = false;
				GameObject.FindWithTag("MainCamera").GetComponent<JoystickEvent1>().enabled = true;
				GameObject.FindWithTag("MainCamera").SendMessageUpwards("SetTar");
				horseplayer1.SetActive(false);
			}
			if(hit.collider.name == "destination 1")
			{
				joystick2.SetActive(false);
				arrow2.SetActive(false);
				horsedummy2.SetActive(true);
				destination2.SetActive(false);
				truckcam.SetActive(true);
				LevelStart.count = 3;
				truckcontrol.SetActive(true);
				truckdummy.SetActive(false);
				truckdrive.SetActive(true);
				arrow3.SetActive(true);
				horseplayer2.SetActive(false);
			}
		}

		// Scenes 4, 9 and 11 reverse the order. "destination 1" hands over from horse 2 to horse 1
		// and sets LevelStart.count to 1, and "destination" ends the level.
		if(Application.loadedLevel == 4 || Application.loadedLevel == 9 || Application.loadedLevel == 11)
		{
			if(hit.collider.name == "destination 1")
			{
				destination2.SetActive(false);
				arrow2.SetActive(false);
				horsedummy2.SetActive(true);
				joystick2.SetActive(false);
				arrow1.SetActive(true);
				destination1.SetActive(true);
				LevelStart.count = 1;
				joystick1.SetActive(true);
				GameObject.FindWithTag("MainCamera").GetComponent<JoystickEvent1>().enabled = false;
				GameObject.FindWithTag("MainCamera").GetComponent<JoystickEvent>().enabled = true;
				GameObject.FindWithTag("MainCamera").SendMessageUpwards("SetTar");
				horseplayer2.SetActive(false);
	   		}
			if(hit.collider.name == "destination")
			{
				joystick1.SetActive(false);
				arrow1.SetActive(false);
				destination1.SetActive(false);
				StartCoroutine("lvlcomplt");
			}
		}

		// These scenes follow the order of scenes 3 and 10, but "destination 1" ends the level
		// instead of starting the truck stage.
		if(Application.loadedLevel == 6 || Application.loadedLevel  == 7 || Application.loadedLevel == 13 ||  Application.loadedLevel == 14 || Application.loadedLevel == 17)
		{
			if(hit.collider.name == "destination")
			{
				destination1.SetActive(false);
				arrow1.SetActive(false);
				horsedummy1.SetActive(true);
				joystick1.SetActive(false);
				arrow2.SetActive(true);
				destination2.SetActive(true);
				LevelStart.count = 2;
				joystick2.SetActive(true);
				GameObject.FindWithTag("MainCamera").GetComponent<JoystickEvent>().enabled = false;
				GameObject.FindWithTag("MainCamera").GetComponent<JoystickEvent1>().enabled = true;
				GameObject.FindWithTag("MainCamera").SendMessageUpwards("SetTar");
				horseplayer1.SetActive(false);
			}
			if(hit.collider.name == "destination 1")
			{
				joystick2.SetActive(false);
				arrow2.SetActive(false);
				destination2.SetActive(false);
				StartCoroutine("lvlcomplt");
			}
		}

		// Scene 16 begins at "destination 1" like scenes 4, 9 and 11, then goes on to the truck
		// stage at "destination".
		if(Application.loadedLevel == 16)
		{
			if(hit.collider.name == "destination 1")
			{
				destination2.SetActive(false);
				arrow2.SetActive(false);
				horsedummy2.SetActive(true);
				joystick2.SetActive(false);
				arrow1.SetActive(true);
				destination1.SetActive(true);
				LevelStart.count = 1;
				joystick1.SetActive(true);
				GameObject.FindWithTag("MainCamera").GetComponent<JoystickEvent1>().enabled = false;
				GameObject.FindWithTag("MainCamera").GetComponent<JoystickEvent>().enabled = true;
				GameObject.FindWithTag("MainCamera").SendMessageUpwards("SetTar");
				horseplayer2.SetActive(false);
			}
			if(hit.collider.name == "destination")
			{
				joystick1.SetActive(false);
				arrow1.SetActive(false);
				horsedummy1.SetActive(true);
				destination1.SetActive(false);
				truckcam.SetActive(true);
				LevelStart.count = 3;
				truckcontrol.SetActive(true);
				truckdummy.SetActive(false);
				truckdrive.SetActive(true);
				arrow3.SetActive(true);
				horseplayer1.SetActive(false);
			}
		}	
	}
	/// <summary>
	/// This is started by name through StartCoroutine("lvlcomplt"), so renaming it breaks those
	/// calls without a compile error. It waits one second of scaled time before the success dialog.
	/// </summary>
	IEnumerator lvlcomplt()
	{
		yield return new WaitForSeconds(1.0f);
		GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Success();
	}
	
}
