/*
 * Counts the player car's collisions as lost lives, hides one life icon per counted hit, and runs
 * a failure sequence that ends the level. OnCollisionEnter raises lifecount and handles walkers
 * and named cars. Update reads lifecount each frame and starts LevelFail at five. The
 * levelFailStarted flag is shared by both paths so LevelFail runs once. Hitting a named car pauses
 * its CharterScript until a matching coroutine re-enables one of tc1 to tc10.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PizzaCarWorking : MonoBehaviour {
	public GameObject car;
	public GameObject maincamera;
	public GameObject carcamera;
	public GameObject race;
	public GameObject brake;
	public GameObject handbrake;
	public GameObject left;
	public GameObject right;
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
	/// Number of counted hits; 5 or more ends the level. It is reset to 0 in Start and only
	/// increases after that.
	/// </summary>
	public int lifecount;

	/// <summary>
	/// Stops LevelFail from starting again on every frame while lifecount stays at 5 or above, or on
	/// another walker.
	/// </summary>
	private bool levelFailStarted;

	void Start () {
		lifecount = 0;
	}
	void Update () {
		print ("My Life is "+ lifecount);
		// Each threshold hides icons from life5 downward, so the blocks overlap. For example,
		// lifecount 3 passes the first three checks and leaves only life1 and life2 shown. Nothing
		// here shows an icon again.
		if (lifecount >= 1) {
			life5.SetActive(false);
		}
		if (lifecount >= 2) {
			life5.SetActive(false);
			life4.SetActive(false);
		}
		if (lifecount >= 3) {
			life5.SetActive(false);
			life4.SetActive(false);
			life3.SetActive(false);
		}
		if (lifecount >= 4) {
			life5.SetActive(false);
			life4.SetActive(false);
			life3.SetActive(false);
			life2.SetActive(false);
		}
		if (lifecount >= 5) {
			life5.SetActive(false);
			life4.SetActive(false);
			life3.SetActive(false);
			life2.SetActive(false);
			life1.SetActive(false);
			if (!levelFailStarted) {
				levelFailStarted = true;
				StartCoroutine("LevelFail");
			}
		}
	}
	void OnCollisionEnter (Collision hit){
		
		// Every collider not tagged Ground, Destination or Boy costs a life, including walkers and
		// the named cars below. One contact can therefore both count a hit and trigger the extra
		// handling.
		if (hit.collider.tag != "Ground" && hit.collider.tag != "Destination" && hit.collider.tag != "Boy") {
			print ("Car is Hitting with some Objects");
			lifecount++;
			Handheld.Vibrate ();
		}
		// A walker hit ends the level without waiting for lifecount to reach 5. The car camera is
		// swapped for the main camera, and the walker's script is stopped before its death
		// animation plays.
		if (hit.collider.tag == "walkers") {
			GetComponent<AudioSource> ().clip = hitsound;
			GetComponent<AudioSource> ().PlayOneShot (hitsound);
			carcamera.SetActive (false);
			maincamera.GetComponent<Camera> ().enabled = true;
			maincamera.SendMessageUpwards ("SetTar");
			hit.collider.transform.GetComponent<CharterScript> ().enabled = false;
			hit.collider.gameObject.GetComponent<Animation>().CrossFade ("death");
			if (!levelFailStarted) {
				levelFailStarted = true;
				StartCoroutine ("LevelFail");
			}
		}


		// Cars are matched by exact GameObject name, and each starts its coroutine by a string
		// name. Both names must match exactly.
		if (hit.collider.name == "CarBlue (2)") {
			hit.transform.gameObject.GetComponent<CharterScript> ().enabled = false;
			StartCoroutine ("AgainBlue2");
		}
		if (hit.collider.name == "CarBlue (1)") {
			hit.transform.gameObject.GetComponent<CharterScript> ().enabled = false;
			StartCoroutine ("AgainBlue1");
		}
		if (hit.collider.name == "Car Yellow (1)") {
			hit.transform.gameObject.GetComponent<CharterScript> ().enabled = false;
			StartCoroutine ("AgainYellow1");
		}

		if (hit.collider.name == "Car Red (1)") {
			hit.transform.gameObject.GetComponent<CharterScript> ().enabled = false;
			StartCoroutine ("AgainRed1");
		}
		if (hit.collider.name == "Car Purple (1)") {
			hit.transform.gameObject.GetComponent<CharterScript> ().enabled = false;
			StartCoroutine ("AgainPurple1");
		}
		if (hit.collider.name == "Car Purple (2)") {
			hit.transform.gameObject.GetComponent<CharterScript> ().enabled = false;
			StartCoroutine ("AgainPurple2");
		}
		if (hit.collider.name == "CarBlue") {
			hit.transform.gameObject.GetComponent<CharterScript> ().enabled = false;
			StartCoroutine ("AgainBlue");
		}
		if (hit.collider.name == "Car Yellow") {
			hit.transform.gameObject.GetComponent<CharterScript> ().enabled = false;
			StartCoroutine ("AgainYellow");
		}
		if (hit.collider.name == "Car Red") {
			hit.transform.gameObject.GetComponent<CharterScript> ().enabled = false;
			StartCoroutine ("AgainRed");
		}
		if (hit.collider.name == "Car Purple") {
			hit.transform.gameObject.GetComponent<CharterScript> ().enabled = false;
			StartCoroutine ("AgainPurple");
		}


	}
	/// <summary>
	/// After a short delay, the driving UI textures are hidden and the Rigidbody is made kinematic
	/// so physics no longer moves the car. The failure dialog opens four seconds later.
	/// </summary>
	IEnumerator LevelFail (){
		yield return new WaitForSeconds (0.01f);
		race.GetComponent<UITexture> ().enabled = false;
		brake.GetComponent<UITexture> ().enabled = false;
		handbrake.GetComponent<UITexture> ().enabled = false;
		left.GetComponent<UITexture> ().enabled = false;
		right.GetComponent<UITexture> ().enabled = false;
		car.GetComponent<Rigidbody> ().isKinematic = true;
		lifes.SetActive (false);

		yield return new WaitForSeconds (4);
		maincamera.GetComponent<GameDialogs>().Dia_Failed ();

	}
	/// <summary>
	/// After five seconds this re-enables the script on tc1, not on the hit object itself, so it
	/// restores that car only if tc1 is assigned to it. The nine coroutines below follow the same
	/// pattern for tc2 to tc10.
	/// </summary>
	IEnumerator AgainBlue2(){
		yield return new WaitForSeconds (5);
		tc1.GetComponent<CharterScript> ().enabled = true;
	}
	IEnumerator AgainBlue1(){
		yield return new WaitForSeconds (5);
		tc2.GetComponent<CharterScript> ().enabled = true;
	}
	IEnumerator AgainYellow1(){
		yield return new WaitForSeconds (5);
		tc3.GetComponent<CharterScript> ().enabled = true;
	}
	IEnumerator AgainRed1(){
		yield return new WaitForSeconds (5);
		tc4.GetComponent<CharterScript> ().enabled = true;
	}
	IEnumerator AgainPurple1(){
		yield return new WaitForSeconds (5);
		tc5.GetComponent<CharterScript> ().enabled = true;
	}
	IEnumerator AgainPurple2(){
		yield return new WaitForSeconds (5);
		tc6.GetComponent<CharterScript> ().enabled = true;
	}
	IEnumerator AgainBlue(){
		yield return new WaitForSeconds (5);
		tc7.GetComponent<CharterScript> ().enabled = true;
	}
	IEnumerator AgainYellow(){
		yield return new WaitForSeconds (5);
		tc8.GetComponent<CharterScript> ().enabled = true;
	}
	IEnumerator AgainRed(){
		yield return new WaitForSeconds (5);
		tc9.GetComponent<CharterScript> ().enabled = true;
	}
	IEnumerator AgainPurple(){
		yield return new WaitForSeconds (5);
		tc10.GetComponent<CharterScript> ().enabled = true;
	}



}
