/*
 * Tracks damage to a player-driven truck and decides whether the level is won or lost. Collisions
 * with anything not tagged Ground, Destination or Boy add to lifecount, and Update hides one life
 * icon per hit, starting from life5. At five hits, or on striking an object tagged walkers,
 * LevelFail hides the truck's on-screen controls and the lifes group, then opens the failed
 * dialog. Entering the trigger named "Destination 3" in scene index 3 or 10 freezes the truck and
 * starts LevelComplete. Bumping one of ten named cars disables the hit object's CharterScript, and
 * a coroutine later re-enables the CharterScript on the tc field paired with that name.
 * levelFailStarted is shared by Update and OnCollisionEnter.
 */
using UnityEngine;
using System.Collections;

public class TruckWorking : MonoBehaviour {
	public GameObject destination3;
	public GameObject arrow3;
	public GameObject truckcontrols;
	public GameObject truckcamera;
	public GameObject truckrace;
	public GameObject truckbrake;
	public GameObject truckhandbrake;
	public GameObject truckleft;
	public GameObject truckright;
	public GameObject destination;
	public GameObject truckfake;
	public GameObject car1fake;
	public GameObject car1;
	public GameObject truckoriginal;
	public GameObject carrace;
	public GameObject carbrake;
	public GameObject carhandbrake;
	public GameObject carleft;
	public GameObject carright;
	public GameObject car1lifes;
	public GameObject car1camera;
	public GameObject truck2fake;
	public GameObject life1;
	public GameObject life2;
	public GameObject life3;
	public GameObject life4;
	public GameObject life5;
	public GameObject lifes;
	public GameObject tc1;
	public GameObject tc2;
	public GameObject tc3;
	public GameObject tc4;
	public GameObject tc5;
	public GameObject tc6;
	public GameObject tc7;
	public GameObject tc8;
	public GameObject tc9;
	public GameObject tc10;


	public AudioClip hitsound;


	/// <summary>
	/// Count of hits taken. Values from 1 to 5 select how many life icons are hidden, and 5 or more
	/// ends the level.
	/// </summary>
	public int lifecount;

	/// <summary>
	/// Stops LevelFail from starting again on every frame while lifecount stays at 5 or above, or on
	/// another walker.
	/// </summary>
	private bool levelFailStarted;


	// Use this for initialization
	void Start () {
	
		// Resets the count to zero whatever the inspector holds, so all five icons stay visible at
		// the start.
		lifecount = 0;
	}
	
	// Update is called once per frame
	void Update () {

		// These tests are cumulative and rerun every frame. For example, lifecount 3 passes the
		// first three tests, which hides life5, life4 and life3. Icons are only ever hidden here,
		// never shown again.
		if (lifecount >= 1) 
		{
			life5.SetActive(false);				
		}
		
		if (lifecount >= 2) 
		{
			life5.SetActive(false);	
			life4.SetActive(false);				
		}
		
		if (lifecount >= 3) 
		{
			life5.SetActive(false);	
			life4.SetActive(false);
			life3.SetActive(false);	
					
		}
		
		if (lifecount >= 4) 
		{
			life5.SetActive(false);	
			life4.SetActive(false);
			life3.SetActive(false);	
			life2.SetActive(false);			
		}
		
		if (lifecount >= 5) 
		{
			life5.SetActive(false);	
			life4.SetActive(false);
			life3.SetActive(false);	
			life2.SetActive(false);
			life1.SetActive(false);			
			if(!levelFailStarted)
			{
				levelFailStarted = true;
				StartCoroutine("LevelFail");
			}
			

			
		}
	
	}
	
	void OnTriggerEnter(Collider hit)
	{

		// loadedLevel is the scene's build index, so the destination check runs only in scenes 3
		// and 10.
		if(Application.loadedLevel ==3 ||Application.loadedLevel ==10 )
		{
			if(hit.name == "Destination 3")
			{
				// Making the body kinematic stops physics from moving the truck further. Disabling
				// the control textures hides the driving buttons before the success dialog
				// appears.
				transform.GetComponent<Rigidbody>().isKinematic = true;
				destination3.SetActive(false);
				arrow3.SetActive(false);
				truckrace.GetComponent<UITexture>().enabled = false;
				truckbrake.GetComponent<UITexture>().enabled = false;
				truckhandbrake.GetComponent<UITexture>().enabled = false;
				truckleft.GetComponent<UITexture>().enabled = false;
				truckright.GetComponent<UITexture>().enabled = false;
				StartCoroutine("LevelComplete");
			}
		}

	}

	void OnCollisionEnter(Collision hit)
	{

		// Every contact with another tag counts, including walkers and the named cars handled
		// below. Each counted hit also vibrates the handheld device.
		if(hit.collider.tag != "Ground" && hit.collider.tag != "Destination" && hit.collider.tag != "Boy")
		{	
			
			print("Car is Hitting with some Objects");	
			lifecount++;
			Handheld.Vibrate();
			
		}
		
		
		
		if (hit.collider.tag == "walkers")
		{	
			// A walker hit freezes the truck and plays hitsound. It swaps the truck camera for the
			// MainCamera-tagged camera and sends SetTar up its hierarchy. It also stops the
			// walker's CharterScript and crossfades it into its "death" animation.
			transform.GetComponent<Rigidbody>().isKinematic = true;
			GetComponent<AudioSource>().clip = hitsound;
			GetComponent<AudioSource>().PlayOneShot(hitsound);
			truckcamera.SetActive(false);			
			GameObject.FindWithTag("MainCamera").GetComponent<Camera>().enabled = true;
			GameObject.FindWithTag("MainCamera").SendMessageUpwards("SetTar");
			hit.collider.transform.GetComponent<CharterScript>().enabled = false;
			hit.collider.gameObject.GetComponent<Animation>().CrossFade("death");
		
			if(!levelFailStarted)
			{
				levelFailStarted = true;
				StartCoroutine("LevelFail");
			}

		}

		// Names must match exactly. Each name maps to one coroutine and one tc field; for example,
		// "Car Yellow (1)" starts AgainYellow1, which re-enables tc3. A second hit within the
		// delay starts a second timer.
		if(hit.collider.name == "CarBlue (2)")
		{
			hit.transform.gameObject.GetComponent<CharterScript>().enabled = false;
			StartCoroutine("AgainBlue2");
		}

		if(hit.collider.name == "CarBlue (1)")
		{
			hit.transform.gameObject.GetComponent<CharterScript>().enabled = false;
			StartCoroutine("AgainBlue1");
		}

		if(hit.collider.name == "Car Yellow (1)")
		{
			hit.transform.gameObject.GetComponent<CharterScript>().enabled = false;
			StartCoroutine("AgainYellow1");
		}

		if(hit.collider.name == "Car Red (1)")
		{
			hit.transform.gameObject.GetComponent<CharterScript>().enabled = false;
			StartCoroutine("AgainRed1");
		}

		if(hit.collider.name == "Car Purple (1)")
		{
			hit.transform.gameObject.GetComponent<CharterScript>().enabled = false;
			StartCoroutine("AgainPurple1");
		}

		if(hit.collider.name == "Car Purple (2)")
		{
			hit.transform.gameObject.GetComponent<CharterScript>().enabled = false;
			StartCoroutine("AgainPurple2");
		}

		if(hit.collider.name == "CarBlue")
		{
			hit.transform.gameObject.GetComponent<CharterScript>().enabled = false;
			StartCoroutine("AgainBlue");
		}

		if(hit.collider.name == "Car Yellow")
		{
			hit.transform.gameObject.GetComponent<CharterScript>().enabled = false;
			StartCoroutine("AgainYellow");
		}

		if(hit.collider.name == "Car Red")
		{
			hit.transform.gameObject.GetComponent<CharterScript>().enabled = false;
			StartCoroutine("AgainRed");
		}

		if(hit.collider.name == "Car Purple")
		{
			hit.transform.gameObject.GetComponent<CharterScript>().enabled = false;
			StartCoroutine("AgainPurple");
		}
	

	}
	
	
	/// <summary>
	/// After a 0.01 s wait, this hides the controls and lives. About 4 s later it calls Dia_Failed
	/// on the GameDialogs found on the MainCamera-tagged object.
	/// </summary>
	IEnumerator  LevelFail()
	{
		
		yield return new WaitForSeconds(0.01f);			
		truckrace.GetComponent<UITexture>().enabled = false;
		truckbrake.GetComponent<UITexture>().enabled = false;
		truckhandbrake.GetComponent<UITexture>().enabled = false;
		truckleft.GetComponent<UITexture>().enabled = false;
		truckright.GetComponent<UITexture>().enabled = false;
		lifes.SetActive(false);
		
		yield return new WaitForSeconds(4f);
		GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Failed();
		

	}

	/// <summary>
	/// Each Again coroutine waits 5 s, then enables CharterScript on its own tc field without
	/// checking that car's current state.
	/// </summary>
	IEnumerator  AgainBlue2()
	{	
		yield return new WaitForSeconds(5f);
			tc1.GetComponent<CharterScript>().enabled = true;
	}

	IEnumerator  AgainBlue1()
	{	
		yield return new WaitForSeconds(5f);
			tc2.GetComponent<CharterScript>().enabled = true;
	}

	IEnumerator  AgainYellow1()
	{	
		yield return new WaitForSeconds(5f);
		tc3.GetComponent<CharterScript>().enabled = true;
	}

	IEnumerator  AgainRed1()
	{	
		yield return new WaitForSeconds(5f);
		tc4.GetComponent<CharterScript>().enabled = true;
	}

	IEnumerator  AgainPurple1()
	{	
		yield return new WaitForSeconds(5f);
		tc5.GetComponent<CharterScript>().enabled = true;
	}
	IEnumerator  AgainPurple2()
	{	
		yield return new WaitForSeconds(5f);
		tc6.GetComponent<CharterScript>().enabled = true;
	}

	IEnumerator  AgainBlue()
	{	
		yield return new WaitForSeconds(5f);
		tc7.GetComponent<CharterScript>().enabled = true;
	}
	IEnumerator  AgainYellow()
	{	
		yield return new WaitForSeconds(5f);
		tc8.GetComponent<CharterScript>().enabled = true;
	}
	IEnumerator  AgainRed()
	{	
		yield return new WaitForSeconds(5f);
		tc9.GetComponent<CharterScript>().enabled = true;
	}
	IEnumerator  AgainPurple()
	{	
		yield return new WaitForSeconds(5f);
		tc10.GetComponent<CharterScript>().enabled = true;
	}
	
	/// <summary>
	/// Waits 2 s after the destination is reached, hides the lives group, then calls Dia_Success on
	/// the MainCamera's GameDialogs.
	/// </summary>
	IEnumerator  LevelComplete()
	{
		yield return new WaitForSeconds(2f);		
		lifes.SetActive(false);
		

		
		GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Success();
		
	}


}
