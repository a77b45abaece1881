/*
 * Empty component whose Start and Update methods do nothing.
 */
using UnityEngine;

public class PlaneFunctions : MonoBehaviour {

	void Start () {
		
	}
	void Update () {
		
	}
}
