/*
 * Pauses a traffic vehicle for eight seconds after something with this script collides with it. On
 * contact with a Traffic-tagged object, it vibrates the device and disables that object's
 * CharterScript and the tyrerotate1 on its first four children. The Again coroutine then waits and
 * re-enables them.
 */
using UnityEngine;
using System.Collections;
public class TrafficStop : MonoBehaviour {
	void Start (){
	}
	void  Update (){
	}
	void OnCollisionEnter ( Collision hit )  {
		
		if (hit.collider.tag == "Traffic")
		{ 
			print("Bus Collide with " + hit .collider .tag );
			Handheld.Vibrate ();
			// Requires CharterScript on the hit object and at least four children, each with
			// tyrerotate1; otherwise these calls throw.
			hit .gameObject.GetComponent<CharterScript >().enabled =false;
			hit.transform.GetChild (0).GetComponent<tyrerotate1>().enabled =false;
			hit.transform.GetChild (1).GetComponent<tyrerotate1>().enabled =false;
			hit.transform.GetChild (2).GetComponent<tyrerotate1>().enabled =false;
			hit.transform.GetChild (3).GetComponent<tyrerotate1>().enabled =false;
			StartCoroutine ("Again",hit);
		}
	}
	IEnumerator Again (Collision hit)
	{
		yield return new WaitForSeconds(8.0f);
		hit.transform.GetChild (0).GetComponent<tyrerotate1>().enabled =true;
		hit.transform.GetChild (1).GetComponent<tyrerotate1>().enabled =true;
		hit.transform.GetChild (2).GetComponent<tyrerotate1>().enabled =true;
		hit.transform.GetChild (3).GetComponent<tyrerotate1>().enabled =true;
		hit.gameObject.GetComponent<CharterScript >().enabled =true;
	}
}
