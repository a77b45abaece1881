/*
 * Counts the vehicle's collisions as lost lives, hides one life icon per hit and shows the failure
 * dialog after five hits. OnCollisionEnter raises the count, and Update turns the count into icon
 * visibility every frame. Entering a trigger named AD instead freezes the vehicle and shows the
 * success dialog after one second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PoliceBusWorking : MonoBehaviour
{
    public int lifecount;
    public GameObject life1;
    public GameObject life2;
    public GameObject life3;
    public GameObject life4;
    public GameObject life5;
    public GameObject lifes;

    private bool levelFailStarted;
    // Use this for initialization
    void Start()
    {
        // Counts hits taken, not lives left; five means no life icons remain.
        lifecount = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // The thresholds hide icons cumulatively. For example, lifecount 3 passes the first three
        // checks and hides life5, life4 and life3, leaving life1 and life2 visible.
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
            
           
            // The count stays at five or more in every later frame, so this flag keeps LevelFail
            // from being started again.
            if (!levelFailStarted)
            {
                levelFailStarted = true;
                StartCoroutine("LevelFail");
            }
        }
    }
    void OnTriggerEnter(Collider hit)
    {
        if (hit.name == "AD")
        {
            hit.gameObject.SetActive(false);
            transform.GetComponent<Rigidbody>().isKinematic = true;
            StartCoroutine("LvlComp");

        }
    }
    void OnCollisionEnter(Collision hit)
    {
        // Each collision with something not tagged Ground, Destination or Boy costs one life and
        // vibrates a handheld device.
        if(hit.collider.tag != "Ground" && hit.collider.tag != "Destination" && hit.collider.tag != "Boy")
        {
            print("Car is Hitting with some Objects");
            lifecount = lifecount +1;
            Handheld.Vibrate();
        }
    }
    IEnumerator LvlComp()
    {
        yield return new WaitForSeconds(1f);
        GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Success();
    }
    IEnumerator LevelFail()
    {
        // Hides the whole lifes group, then waits one more second before showing the failure
        // dialog.
        yield return new WaitForSeconds(0.01f);
        lifes.SetActive(false);
        yield return new WaitForSeconds(1f);
        GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Failed();
    }
}
