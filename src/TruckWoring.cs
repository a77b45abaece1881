using UnityEngine;

/// <summary>
/// Reports success as soon as the truck enters a trigger named "Destination".
/// </summary>
public class TruckWoring : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider hit){
		
		if (hit.name == "Destination")
		{	
			GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Success();
		}
	}
}
