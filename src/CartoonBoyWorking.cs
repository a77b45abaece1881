/*
 * A character controller walks a pizza-delivery sequence, driven by the exact names of the
 * colliders it touches. "Pizza Counter" swaps the real box for the carried fake one and points the
 * arrow to the car. "DriveCar" or "DriveCar (1)" switches to driving: the boy and joystick are
 * hidden, the driving buttons and car camera are shown, and the car is handed to physics. Touching
 * "Destination (1)" or "Destination (3)" starts an ending coroutine picked by the loaded scene
 * index. Every ending calls Dia_Success on maincamera, except SecondCustomer, which returns to
 * walking for a second car.
 */
using UnityEngine;
using System.Collections;

public class CartoonBoyWorking : MonoBehaviour
{
    public GameObject pizzabox;
    public GameObject pizzaboxfake;
    public GameObject pizzacounter;
    public GameObject drivecar;
    public GameObject destination;
    public GameObject race;
    public GameObject brake;
    public GameObject handbrake;
    public GameObject left;
    public GameObject right;
    public GameObject joystick;
    public GameObject boy;

    public GameObject carfake;
    public GameObject maincamera;
    public GameObject carcamera;
    public GameObject outofcarbtn;
    public GameObject car;

    public GameObject arrow_counter;
    public GameObject arrow_car;
    public GameObject arrow_destination;
	
	public GameObject arrow_destination2;
    public GameObject arrow_of_car;
	public GameObject arrow_of_car2;

    public GameObject lifes;
	public GameObject destination2;    
    /// <summary>
    /// These static flags are shared by every instance and outlive a scene load, so Start clears
    /// them each time a scene begins.
    /// </summary>
    public static bool pizzawalk=false;
    public static bool secondcustomer;

    public GameObject pizzaboy;
	
	public GameObject drivecar2;
	
	public GameObject destination3;
	public GameObject destination4;
	public GameObject customer;
    // Use this for initialization
    void Start()
    {
        pizzawalk=false;
        secondcustomer = false;
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// A CharacterController raises this on every collision during its movement, so each branch
    /// deactivates the object it touched to avoid running again.
    /// </summary>
    void OnControllerColliderHit(ControllerColliderHit hit)
    {
        if (hit.collider.name == "Pizza Counter")
        {
            // Hiding the counter ends contact with it, so the pickup runs once.
            pizzacounter.SetActive(false);
            pizzawalk = true;
            pizzabox.SetActive(false);
            pizzaboxfake.SetActive(true);
            drivecar.SetActive(true);
            arrow_counter.SetActive(false);
            arrow_car.SetActive(true);
        }
        if (hit.collider.name == "DriveCar")
        {			
			LevelStart.count = 2;
            drivecar.SetActive(false);
            boy.SetActive(false);
            // Only the UITexture components are enabled, so the driving buttons become visible
            // without reactivating their objects.
            race.GetComponent<UITexture>().enabled = true;
            brake.GetComponent<UITexture>().enabled = true;
            handbrake.GetComponent<UITexture>().enabled = true;
            left.GetComponent<UITexture>().enabled = true;
            right.GetComponent<UITexture>().enabled = true;
            joystick.SetActive(false);
            outofcarbtn.SetActive(true);
            destination.SetActive(true);
            // Only the Camera component is disabled, not its object, so GameDialogs on maincamera
            // can still be reached by the ending coroutines.
            maincamera.GetComponent<Camera>().enabled = false;
            // Turning kinematic off lets physics move the car from this point on.
            car.GetComponent<Rigidbody>().isKinematic = false;
            carcamera.SetActive(true);
            arrow_car.SetActive(false);
            arrow_destination.SetActive(true);
            arrow_of_car.SetActive(true);
            lifes.SetActive(true);
            destination2.SetActive(false);
        }
		
		if (hit.collider.name == "DriveCar (1)")
        {   
		 // The touched object is deactivated here, not through drivecar, so this second car can be
		 // entered only once.
		 hit.gameObject.SetActive(false);
			
			LevelStart.count = 2;
            boy.SetActive(false);
            race.GetComponent<UITexture>().enabled = true;
            brake.GetComponent<UITexture>().enabled = true;
            handbrake.GetComponent<UITexture>().enabled = true;
            left.GetComponent<UITexture>().enabled = true;
            right.GetComponent<UITexture>().enabled = true;
            joystick.SetActive(false);
            outofcarbtn.SetActive(true);
			// This run uses destination3, arrow_destination2 and arrow_of_car2 and hides
			// destination4, in place of the first run's set.
			destination3.SetActive(true);
            maincamera.GetComponent<Camera>().enabled = false;
            car.GetComponent<Rigidbody>().isKinematic = false;
            carcamera.SetActive(true);
            arrow_car.SetActive(false);
            arrow_destination2.SetActive(true);
            arrow_of_car2.SetActive(true);
            lifes.SetActive(true);
            destination4.SetActive(false);
        }   
                     
        // Application.loadedLevel is the build index of the current scene. For example, in scene
        // 4, touching "Destination (1)" runs LvlComplete2 instead of LvlComplete.
        if (Application.loadedLevel == 3 || Application.loadedLevel == 9)
        {
            if (hit.collider.name == "Destination (1)")
            {
                hit.gameObject.SetActive(false);
                StartCoroutine("LvlComplete");
            }
        }
        if (Application.loadedLevel == 4 || Application.loadedLevel == 8)
        {
            if (hit.collider.name == "Destination (1)")
            {
                hit.gameObject.SetActive(false);
                StartCoroutine("LvlComplete2");
            }
        }
		
		  // Scenes 5, 7 and 12 have two deliveries: "Destination (1)" starts SecondCustomer, and
		  // "Destination (3)" later finishes the level.
		  if (Application.loadedLevel == 5 || Application.loadedLevel == 7 || Application.loadedLevel == 12)
        {
            if (hit.collider.name == "Destination (1)")
            {
                secondcustomer = true;
                hit.gameObject.SetActive(false);
                StartCoroutine("SecondCustomer");
            }
			
			 if (hit.collider.name == "Destination (3)")
            {
				arrow_destination2.SetActive(false);
                hit.gameObject.SetActive(false);
                StartCoroutine("LvlComplete");
            }
        }
		
        if (Application.loadedLevel == 6 || Application.loadedLevel == 11)
        {
            if (hit.collider.name == "Destination (1)")
            {
                hit.gameObject.SetActive(false);
                StartCoroutine("LvlComplete3");
            }
        }
        if (Application.loadedLevel == 10)
        {
            if (hit.collider.name == "Destination (1)")
            {
                hit.gameObject.SetActive(false);
                StartCoroutine("LvlComplete4");
            }
        }
 
    }
    IEnumerator LvlComplete()
    {
        yield return new WaitForSeconds(0.1f);
        arrow_destination.SetActive(false);
        joystick.SetActive(false);
        pizzawalk = false;
        pizzaboxfake.SetActive(false);
        // CrossFade needs a clip named "idle" on the boy's Animation component.
        boy.GetComponent<Animation>().CrossFade("idle");
        yield return new WaitForSeconds(0.5f);
        maincamera.GetComponent<GameDialogs>().Dia_Success();
    }
	
	/// <summary>
	/// Instead of showing a dialog, this hands control back to walking after 0.6 s. It re-enables
	/// the joystick, points the arrow to the car and swaps drivecar for drivecar2.
	/// </summary>
	IEnumerator SecondCustomer()
    {
        yield return new WaitForSeconds(0.1f);
        arrow_destination.SetActive(false); 
        joystick.SetActive(false);
        pizzawalk = false;
        pizzaboxfake.SetActive(false);
        boy.GetComponent<Animation>().CrossFade("idle"); 
        yield return new WaitForSeconds(0.5f);   
		joystick.SetActive(true);
		 
        arrow_car.SetActive(true);
		drivecar.SetActive(false);
		drivecar2.SetActive(true);
		customer.SetActive(false);
		
    }
    IEnumerator LvlComplete2()
    {
        yield return new WaitForSeconds(0.1f);
        LevelStart.count = 3;
        arrow_destination.SetActive(false);
        joystick.SetActive(false);
        // SendMessageUpwards calls SetTar2 on the camera object's components and those of its
        // parents.
        maincamera.SendMessageUpwards("SetTar2");
        boy.GetComponent<Animation>().CrossFade("idle");
        pizzaboxfake.SetActive(true);
        // CharterScript is enabled only for the timed walk, then disabled again. Success therefore
        // comes 0.1 + 9 + 2 = 11.1 s after arrival.
        pizzaboy.GetComponent<CharterScript>().enabled = true;
        pizzaboy.GetComponent<Animation>().CrossFade("pizzawalk");
        yield return new WaitForSeconds(9);
        pizzaboxfake.SetActive(false);
        pizzaboy.GetComponent<Animation>().CrossFade("idle");
        pizzaboy.GetComponent<CharterScript>().enabled = false;
        pizzabox.SetActive(true);
        yield return new WaitForSeconds(2);
        maincamera.GetComponent<GameDialogs>().Dia_Success();
    }

    IEnumerator LvlComplete3()
    {
        yield return new WaitForSeconds(0.1f);
        LevelStart.count = 3;
        arrow_destination.SetActive(false);
        joystick.SetActive(false);
        maincamera.SendMessageUpwards("SetTar2");
        boy.GetComponent<Animation>().CrossFade("idle");
        pizzaboxfake.SetActive(true);
        pizzaboy.GetComponent<CharterScript>().enabled = true;
        pizzaboy.GetComponent<Animation>().CrossFade("pizzawalk");
        // The walk is 7 s here, so the dialog appears after 9.1 s in total.
        yield return new WaitForSeconds(7);
        pizzaboxfake.SetActive(false);
        pizzaboy.GetComponent<Animation>().CrossFade("idle");
        pizzaboy.GetComponent<CharterScript>().enabled = false;
        pizzabox.SetActive(true);
        yield return new WaitForSeconds(2);
        maincamera.GetComponent<GameDialogs>().Dia_Success();

    }
    /// <summary>
    /// There is no walk in this ending: the box reappears at once and success follows after 2.1 s.
    /// </summary>
    IEnumerator LvlComplete4()
    {
        yield return new WaitForSeconds(0.1f);
        LevelStart.count = 3;
        arrow_destination.SetActive(false);
        joystick.SetActive(false);
        boy.GetComponent<Animation>().CrossFade("idle");
        pizzabox.SetActive(true);        
        yield return new WaitForSeconds(2);
        maincamera.GetComponent<GameDialogs>().Dia_Success();

    }

}
