/*
 * Advances the vehicle-swap chain of the transport levels through trigger volumes named
 * Destination 1 to Destination 5. Start sets LevelStart.count to 2 and places the RGSK
 * PlayerCamera for the flagged vehicle type. On entering a destination, the vehicle flag and the
 * loaded scene index pick one step. That step destroys the trigger and parks or removes the driven
 * vehicle, then either activates the next drivable vehicle and its destination or shows the
 * success dialog. The drivable Use objects carry their own instances of this component, as the
 * calls that clear their flags show.
 */
using UnityEngine;

public class VehicleTransportationController : MonoBehaviour
{

	/* What vehicle your using / What lvl your on*/
	public bool Bike1,Bike2,QBike1,QBike2,PoliceCar1,PoliceCar2,Truck;
	/// <summary>
	/// These are the drivable vehicles, activated, hidden or destroyed as the chain reaches each
	/// destination.
	/// </summary>
	public GameObject Bike1Use,Bike2Use,QBike1Use,QBike2Use,PoliceCar1Use,PoliceCar2Use,TruckUse;
	public GameObject Bike1Dummy,Bike2Dummy,QBike1Dummy,QBike2Dummy,PoliceCar1Dummy,PoliceCar2Dummy,TruckDummy;
	/// <summary>
	/// These triggers are switched on one at a time. OnTriggerEnter matches them by object name,
	/// not by these references.
	/// </summary>
	public GameObject Destination1,Destination2,Destination3,Destination4,Destination5;

	// Use this for initialization
	void Start () 
	{
		// Each instance's Start resets the shared count to 2, including an instance on a vehicle
		// activated later in the chain.
		LevelStart.count = 2;

		// Camera Control start points

		if(Bike1)
		{
			// Every line repeats the lookup of an object named PlayerCamera and its
			// RGSK.PlayerCamera component. That object must therefore exist whenever a flag is
			// set.
			GameObject.Find("PlayerCamera").GetComponent<RGSK.PlayerCamera>().distance = 4.7f;
			GameObject.Find("PlayerCamera").GetComponent<RGSK.PlayerCamera>().height = 3.3f;
			GameObject.Find("PlayerCamera").GetComponent<RGSK.PlayerCamera>().lookAtHeight = 2f;
		}

		if(Bike2)
		{
			GameObject.Find("PlayerCamera").GetComponent<RGSK.PlayerCamera>().distance = 4.7f;
			GameObject.Find("PlayerCamera").GetComponent<RGSK.PlayerCamera>().height = 2.9f;
			GameObject.Find("PlayerCamera").GetComponent<RGSK.PlayerCamera>().lookAtHeight = 1.56f;
		}

		if(QBike1)
		{
			GameObject.Find("PlayerCamera").GetComponent<RGSK.PlayerCamera>().distance = 5.5f;
			GameObject.Find("PlayerCamera").GetComponent<RGSK.PlayerCamera>().height = 4.3f;
			GameObject.Find("PlayerCamera").GetComponent<RGSK.PlayerCamera>().lookAtHeight = 2.9f;

		}

		if(QBike2)
		{
			GameObject.Find("PlayerCamera").GetComponent<RGSK.PlayerCamera>().distance = 6.2f;
			GameObject.Find("PlayerCamera").GetComponent<RGSK.PlayerCamera>().height = 3f;
			GameObject.Find("PlayerCamera").GetComponent<RGSK.PlayerCamera>().lookAtHeight = 1.4f;
		}

		if(PoliceCar1)
		{
			GameObject.Find("PlayerCamera").GetComponent<RGSK.PlayerCamera>().distance = 6.75f;
			GameObject.Find("PlayerCamera").GetComponent<RGSK.PlayerCamera>().height = 3.6f;
			GameObject.Find("PlayerCamera").GetComponent<RGSK.PlayerCamera>().lookAtHeight = 1f;
		}

		if(PoliceCar2)
		{
			GameObject.Find("PlayerCamera").GetComponent<RGSK.PlayerCamera>().distance = 6f;
			GameObject.Find("PlayerCamera").GetComponent<RGSK.PlayerCamera>().height = 3.9f;
			GameObject.Find("PlayerCamera").GetComponent<RGSK.PlayerCamera>().lookAtHeight = 1.8f;

		}

		if(Truck)
		{	
			GameObject.Find("PlayerCamera").GetComponent<RGSK.PlayerCamera>().distance = 10.4f;
			GameObject.Find("PlayerCamera").GetComponent<RGSK.PlayerCamera>().height = 8.43f;
			GameObject.Find("PlayerCamera").GetComponent<RGSK.PlayerCamera>().lookAtHeight = 4f;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

	/// <summary>
	/// The entering collider's object name selects the destination. A name, flag and scene
	/// combination with no branch does nothing.
	/// </summary>
	void OnTriggerEnter(Collider hit)
	{
		if(hit.name == "Destination 1")
		{
			if(Bike1)
			{
				if(Application.loadedLevel == 3 || Application.loadedLevel == 9)
				{
					// Destroying the trigger first stops it from firing this branch again. Destroy
					// takes effect at the end of the frame, so the following lines still run.
					Destroy(hit.gameObject);
					Bike1Dummy.SetActive(true);
					Bike2Use.SetActive(true);
					Destination2.SetActive(true);
					Destroy(Bike1Use);
				}

				if(Application.loadedLevel == 16)
				{
					Destroy(hit.gameObject);
					Bike1Dummy.SetActive(true);
					QBike1Use.SetActive(true);
					Destination2.SetActive(true);
					Destroy(Bike1Use);
				}

				if(Application.loadedLevel == 5 || Application.loadedLevel == 10)
				{
					Destroy(hit.gameObject);
					// Clearing the Bike1 flag on the driven bike keeps later trigger events from
					// matching any branch. Its component is then disabled and the bike hidden
					// before the dialog.
					Bike1Use.GetComponent<VehicleTransportationController>().Bike1 = false;
					Bike1Use.GetComponent<VehicleTransportationController>().enabled = false;
					Bike1Use.SetActive(false);
					GameObject.Find("Main Camera").GetComponent<GameDialogs>().Dia_Success();
				}

				if(Application.loadedLevel == 18)
				{
					Destroy(hit.gameObject);
					Bike1Use.GetComponent<VehicleTransportationController>().Bike1 = false;
					Bike1Use.GetComponent<VehicleTransportationController>().enabled = false;
					Bike1Use.SetActive(false);
					GameObject.Find("Main Camera").GetComponent<GameDialogs>().Dia_Success();
				}

				if(Application.loadedLevel == 12)
				{
					Destroy(hit.gameObject);
					Bike1Dummy.SetActive(true);
					// GetChild indexes by sibling order, so reordering the children of Dummy
					// Vehicles changes which one is hidden here.
					GameObject.Find("Dummy Vehicles").transform.GetChild(3).gameObject.SetActive(false);
					Bike2Use.SetActive(true);
					Destination2.SetActive(true);
					Destroy(Bike1Use);
				}
			}

			// For PoliceCar1, scene 21 ends at Destination 1, scenes 6, 13, 19 and 22 hand over to
			// a second vehicle, and scenes 8 and 15 end after hiding the car.
			if(PoliceCar1)
			{
				if(Application.loadedLevel == 21)
				{
					Destroy(hit.gameObject);
					Destroy(PoliceCar1Use);
					GameObject.Find("Main Camera").GetComponent<GameDialogs>().Dia_Success();
				}
				
				if(Application.loadedLevel == 6 || Application.loadedLevel == 13 || Application.loadedLevel == 22)
				{
					Destroy(hit.gameObject);
					PoliceCar1Dummy.SetActive(true);
					PoliceCar2Use.SetActive(true);
					Destination2.SetActive(true);
					Destroy(PoliceCar1Use);
				}

				if(Application.loadedLevel == 19)
				{
					Destroy(hit.gameObject);
					PoliceCar1Dummy.SetActive(true);
					QBike2Use.SetActive(true);
					Destination2.SetActive(true);
					Destroy(PoliceCar1Use);
				}

				if(Application.loadedLevel == 8 || Application.loadedLevel == 15)
				{
					Destroy(hit.gameObject);
					PoliceCar1Use.GetComponent<VehicleTransportationController>().PoliceCar1 = false;
					PoliceCar1Use.GetComponent<VehicleTransportationController>().enabled = false;
					PoliceCar1Use.SetActive(false);
					GameObject.Find("Main Camera").GetComponent<GameDialogs>().Dia_Success();
				}
			}

			if(QBike2)
			{
				if(Application.loadedLevel == 21)
				{
					Destroy(hit.gameObject);
					Destroy(PoliceCar1Use);	
					GameObject.Find("Main Camera").GetComponent<GameDialogs>().Dia_Success();
				}
			}
			 
		}//Destination1 end

		// Most Destination 2 branches either end the level, or revive the first vehicle from its
		// dummy and turn Destination 1 on for a return leg.
		if(hit.name == "Destination 2")
		{
			if(QBike1)
			{
				if(Application.loadedLevel == 16)
				{
					Destroy(hit.gameObject);
					QBike1Use.SetActive(false);
				   	GameObject.Find("Main Camera").GetComponent<GameDialogs>().Dia_Success();
				}

				if(Application.loadedLevel == 18)
				{
					Destroy(hit.gameObject);
					Destination1.SetActive(true);
					Bike1Dummy.SetActive(false);
					Bike1Use.SetActive(true);
					Destroy(QBike1Use);
				}
			}
			if(Bike2)
			{
				if(Application.loadedLevel == 3)
				{
					Destroy(hit.gameObject);
					Bike2Dummy.SetActive(true);
					Bike2Use.SetActive(false);
					GameObject.Find("Main Camera").GetComponent<GameDialogs>().Dia_Success();
				}

				if(Application.loadedLevel == 5)
				{
					Destroy(hit.gameObject);
					Bike2Dummy.SetActive(true);
					
					Destination1.SetActive(true);
					// Hiding the dummy while showing Bike1Use makes the parked bike drivable
					// again. Its own instance, with Bike1 set, then answers Destination 1.
					Bike1Dummy.SetActive(false);
					Bike1Use.SetActive(true);
					Destroy(Bike2Use);
				}
				
				if(Application.loadedLevel == 9)
				{
					Destroy(hit.gameObject);
					Bike2Dummy.SetActive(true);
					
					// In scene 9 the chain moves on to the truck and Destination 5 instead of
					// returning.
					Destination5.SetActive(true);
					TruckDummy.SetActive(false);
					TruckUse.SetActive(true);
					Destroy(Bike2Use);
				}
				
				if(Application.loadedLevel == 10)
				{
					Destroy(hit.gameObject);
					GameObject.Find("Dummy Vehicles").transform.GetChild(1).gameObject.SetActive(true);
					
					Destination1.SetActive(true);
					Bike1Dummy.SetActive(false);
					Bike1Use.SetActive(true);
					Destroy(Bike2Use);
				}
			
				if(Application.loadedLevel == 12)
				{
					Destroy(hit.gameObject);
					GameObject.Find("Dummy Vehicles").transform.GetChild(4).gameObject.SetActive(false);
					Destination3.SetActive(true);
					Bike2Dummy.SetActive(true);
					QBike1Use.SetActive(true);
					Destroy(Bike2Use);
				}
			}

			if(QBike2)
			{
				if(Application.loadedLevel == 19)
				{
					Destroy(hit.gameObject);
					QBike2Use.SetActive(false);
					GameObject.Find("Main Camera").GetComponent<GameDialogs>().Dia_Success();
				}
			}

			if(PoliceCar2)
			{
				if(Application.loadedLevel == 6 || Application.loadedLevel == 13 || Application.loadedLevel == 22)
				{
					Destroy(hit.gameObject);
					PoliceCar2Dummy.SetActive(true);
					PoliceCar2Use.SetActive(false);
					GameObject.Find("Main Camera").GetComponent<GameDialogs>().Dia_Success();
				}

				if(Application.loadedLevel == 8 || Application.loadedLevel == 15)
				{
					Destroy(hit.gameObject);
					PoliceCar2Dummy.SetActive(true);
					Destination1.SetActive(true);
					PoliceCar1Dummy.SetActive(false);
					PoliceCar1Use.SetActive(true);
					Destroy(PoliceCar2Use);
				}
			}

			// This QBike2 check handles scene 21 at Destination 2, separately from the scene 19
			// check above.
			if(QBike2)
			{
				if(Application.loadedLevel == 21)
				{
					Destroy(hit.gameObject);
					QBike2Dummy.SetActive(true);
					
					Destination1.SetActive(true);
					PoliceCar1Dummy.SetActive(false);
					PoliceCar1Use.SetActive(true);
					Destroy(QBike2Use);
				}
			}

		}//Destination2 end

		// For Destination 3 and 4, the vehicle flag is part of the outer condition, and only
		// scenes 9, 10 and 12 have branches.
		if(hit.name == "Destination 3" && QBike1)
		{
			if(Application.loadedLevel == 9)
			{
				Destroy(hit.gameObject);
				QBike1Dummy.SetActive(true);
				QBike2Use.SetActive(true);
				Destination4.SetActive(true);
				Destroy(QBike1Use);
			}

			if(Application.loadedLevel == 10)
			{
				Destroy(hit.gameObject);
				GameObject.Find("Dummy Vehicles").transform.GetChild(0).gameObject.SetActive(true);
				// This switches the truck dummy's second child off and its third child on, chosen
				// by sibling index.
				TruckDummy.transform.GetChild(1).gameObject.SetActive(false);
				TruckDummy.transform.GetChild(2).gameObject.SetActive(true);
				Bike2Dummy.SetActive(false);
				Bike2Use.SetActive(true);
				Destination2.SetActive(true);
				Destroy(QBike1Use);
			}

			if(Application.loadedLevel == 12)
			{
				Destroy(hit.gameObject);
				QBike1Dummy.SetActive(true);
				QBike2Dummy.SetActive(false);
				QBike2Use.SetActive(true);
				Destination4.SetActive(true);
				Destroy(QBike1Use);
			}
		}//Destination3 end

		if(hit.name == "Destination 4" && QBike2)
		{
			if(Application.loadedLevel == 9)
			{
				Destroy(hit.gameObject);
				QBike2Dummy.SetActive(true);
				Bike1Use.SetActive(true);
				TruckDummy.transform.GetChild(1).gameObject.SetActive(false);
				TruckDummy.transform.GetChild(2).gameObject.SetActive(true);
				Destination1.SetActive(true);
				Destroy(QBike2Use);
			}

			if(Application.loadedLevel == 10)
			{
				Destroy(hit.gameObject);
				QBike2Dummy.SetActive(true);
				QBike1Dummy.SetActive(false);
				QBike1Use.SetActive(true);
				Destination3.SetActive(true);
				Destroy(QBike2Use);
			}

			if(Application.loadedLevel == 12)
			{
				Destroy(hit.gameObject);
				Destroy(QBike2Use);
				GameObject.Find("Main Camera").GetComponent<GameDialogs>().Dia_Success();
			}
		}//Destination4 end

		// Only scene 9 uses Destination 5, reached with the truck activated at Destination 2. The
		// truck is retired the same way as the bike and police car above.
		if(hit.name == "Destination 5" && Truck)
		{
			if(Application.loadedLevel == 9)
			{
				Destroy(hit.gameObject);
				TruckUse.GetComponent<VehicleTransportationController>().Truck = false;
				TruckUse.GetComponent<VehicleTransportationController>().enabled = false;
				TruckUse.SetActive(false);
				GameObject.Find("Main Camera").GetComponent<GameDialogs>().Dia_Success();
			}
		}//Destination5 end
	}
}
