/*
 * Detects when the plane reaches its goal or hits an obstacle by casting three rays each frame:
 * one forward from raycube and one to each side from raycubeleft and raycuberight. A hit on an
 * object tagged Destination hides that object and the guide arrow, then starts LevelComplete. A
 * hit on anything not tagged Destination, Ground or Player starts LevelFailed. Both coroutines
 * share the levelEnded flag, so only the first one started does its work. Either ending freezes
 * the Rigidbody, hides the on-screen controls and asks the GameDialogs component on the
 * MainCamera-tagged object to show a dialog.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PlaneWork : MonoBehaviour
{
    /// <summary>
    /// Reused each frame to receive the forward cast's result; lefthit and righthit do the same for
    /// the side casts.
    /// </summary>
    RaycastHit hit;
    RaycastHit lefthit;
    RaycastHit righthit;
    RaycastHit backhit;
    /// <summary>
    /// Added to the matching ray origins; nothing here assigns them, so they stay at Vector3.zero
    /// and the rays start at the cube positions.
    /// </summary>
    Vector3 frontoffSets;
    Vector3 backoffsets;
    Vector3 rightoffsets;
    Vector3 leftoffsets;
    Ray ray;
    public GameObject raycube;
    public GameObject raycubeleft;
    public GameObject raycuberight;
    public GameObject blastclone;
    public GameObject blastpos;
    public GameObject blast;
    public GameObject planeleft;
    public GameObject planeright;
    public GameObject planebrake;
    public GameObject planeracebackground;
    public GameObject planeracehandle;
    public GameObject arrowplane;

    /// <summary>Set by the first coroutine that ends the level; later ones end at once.</summary>
    bool levelEnded;
    // Use this for initialization
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {

        // The scaled directions set the length of the red lines drawn in the Scene view; the casts
        // below use their own limits, 11 forward and 20 to each side.
        Vector3 fwd = raycube.transform.TransformDirection(Vector3.forward * 12f);
        Debug.DrawRay(raycube.transform.position + frontoffSets, fwd, Color.red);
        Vector3 left = raycubeleft.transform.TransformDirection(Vector3.left * 12.5f);
        Debug.DrawRay(raycubeleft.transform.position + leftoffsets, left, Color.red);
        Vector3 right = raycuberight.transform.TransformDirection(Vector3.right * 12.5f);
        Debug.DrawRay(raycuberight.transform.position + rightoffsets, right, Color.red);
        // Runs every frame while the contact lasts, so a coroutine may be started many times; the
        // levelEnded check at its start makes the repeats end at once.
        if (Physics.Raycast(raycube.transform.position + frontoffSets, fwd, out hit, 11))
       {
           
            if (hit.collider.tag == "Destination")
            {
                
                // Hiding the destination keeps later frames from hitting it again.
                hit.transform.gameObject.SetActive(false);
                arrowplane.SetActive(false);
                StartCoroutine("LevelComplete");
            }
            // Ground and Player hits are ignored so the plane can touch them; any other collider,
            // tagged or not, counts as a crash.
            if(hit.collider.tag!= "Destination" && hit.collider.tag != "Ground" && hit.collider.tag != "Player")
            {
                print(hit.collider.name);
                StartCoroutine("LevelFailed");
            }
        }
        // The casts are checked front, left, right. A coroutine runs up to its first yield inside
        // StartCoroutine, so the first ending started in a frame sets levelEnded at once. For
        // example, a Destination ahead and a wall on the left in the same frame give a completed
        // level.
        if (Physics.Raycast(raycubeleft.transform.position + leftoffsets, left, out lefthit, 20))
        {
            if (lefthit.collider.tag == "Destination")
            {

                lefthit.transform.gameObject.SetActive(false);
                arrowplane.SetActive(false);
                StartCoroutine("LevelComplete");
            }
            if (lefthit.collider.tag != "Destination" && lefthit.collider.tag != "Ground" && lefthit.collider.tag != "Player")
            {
                print(lefthit.collider.name);
                StartCoroutine("LevelFailed");
            }
        }
        if (Physics.Raycast(raycuberight.transform.position + rightoffsets, right, out righthit, 20))
        {
            if (righthit.collider.tag == "Destination")
            {
                
                righthit.transform.gameObject.SetActive(false);
                arrowplane.SetActive(false);
                StartCoroutine("LevelComplete");
            }
            if (righthit.collider.tag != "Destination" && righthit.collider.tag != "Ground" && righthit.collider.tag != "Player")
            {
                print(righthit.collider.name);
                StartCoroutine("LevelFailed");
            }
        }
    }
    IEnumerator LevelFailed()
    {
        if (levelEnded) yield break;
        levelEnded = true;
        // After 0.1 seconds the plane is made kinematic so physics stops moving it, and the five
        // control images are hidden.
        yield return new WaitForSeconds(0.1f);
        GetComponent<Rigidbody>().isKinematic = true;
        planeleft.GetComponent<Image>().enabled = false;
        planeright.GetComponent<Image>().enabled = false;
        planebrake.GetComponent<Image>().enabled = false;
        planeracebackground.GetComponent<Image>().enabled = false;
        planeracehandle.GetComponent<Image>().enabled = false;
        arrowplane.SetActive(false);
        // The blast is spawned at blastpos, and the failure dialog appears one second later.
        blastclone = Instantiate(blast, blastpos.transform.position, blastpos.transform.rotation);
        yield return new WaitForSeconds(1);
        GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Failed();

    }
    IEnumerator LevelComplete()
    {
        if (levelEnded) yield break;
        levelEnded = true;
        yield return new WaitForSeconds(0.1f);
        GetComponent<Rigidbody>().isKinematic = true;
        planeleft.GetComponent<Image>().enabled = false;
        planeright.GetComponent<Image>().enabled = false;
        planebrake.GetComponent<Image>().enabled = false;
        planeracebackground.GetComponent<Image>().enabled = false;
        planeracehandle.GetComponent<Image>().enabled = false;
        // No blast is spawned here, and the arrow was already hidden by Update; the success dialog
        // shows right after the 0.1-second delay.
        GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Success();

    }
}
