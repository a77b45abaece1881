/*
 * One ray is cast along the object's local up, from transform.position plus frontoffSets, and is
 * checked up to 2 units. A collider tagged "lvlcmplt" hides the destination and arrow and ends the
 * level as a success. Any tag other than "lvlcmplt" or "ground" ends it as a failure. levelEnded
 * lets only the first ending run. Failure spawns the blast at blastpos, destroys the plane,
 * freezes time and shows the failed dialog.
 */
using UnityEngine;
using System.Collections;

public class AeroplaneFunctions1 : MonoBehaviour {

    public GameObject blast;
    public GameObject plane;
    public GameObject arrow;
    public GameObject destination;
    public GameObject blastclone;
    public GameObject blastpos;
    public GameObject planedummy;
    
    RaycastHit hit;
    Ray ray;
    public Vector3 frontoffSets;
    Vector3 rayOrg;

    /// <summary>Set by the first coroutine that ends the level; later ones end at once.</summary>
    bool levelEnded;

    void Start()
    {
       
    }

    void Update()
    {    
        Vector3 fwd = transform.TransformDirection(Vector3.up);
        // The line is drawn 3 units long but the raycast stops at 2, so the last unit of the red
        // line lies beyond what is checked.
        Debug.DrawRay(transform.position + frontoffSets, fwd * 3, Color.red);

        if (Physics.Raycast(transform.position + frontoffSets, fwd, out hit, 2))
        {
            print("My DST" + hit.collider.tag);
            print("My Fail" + hit.collider.name);
            if (hit.collider.tag == "lvlcmplt")
            {
                destination.SetActive(false);
                arrow.SetActive(false);
             StartCoroutine("LevelComplete");
            }            
            // The tags compared here are lowercase "lvlcmplt" and "ground", unlike the "Ground"
            // and "Destination" tags used by AeroplaneFunctions.
            if(hit.collider.tag != "lvlcmplt" && hit.collider.tag != "ground")
            {
                print(hit.collider.name);
                StartCoroutine("LevelFailed");
            }
        }
    }

    IEnumerator LevelFailed()
    {
        if (levelEnded) yield break;
        levelEnded = true;
        yield return new WaitForSeconds(0.1f);
        arrow.SetActive(false);
        blastclone = Instantiate(blast, blastpos.transform.position, blastpos.transform.rotation);
        yield return new WaitForSeconds(1);
        Destroy(plane);
        // timeScale is set to 0 only after the one-second wait, because WaitForSeconds counts
        // scaled time and would never finish once time is frozen.
        Time.timeScale = 0;
        // The camera is found by its MainCamera tag rather than by its name.
        GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Failed();
    }
    IEnumerator LevelComplete()
    {
        if (levelEnded) yield break;
        levelEnded = true;
        yield return new WaitForSeconds(0.01f);
        GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Success();
    }
}
