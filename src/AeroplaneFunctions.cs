/*
 * Each frame, three rays are cast from raycube: forward up to 10 units, and left and right up to
 * 15 units. Each ray starts from its own world-space offset. A hit tagged "Destination" freezes
 * the rigidbody and starts LevelComplete, a "Ground" hit is ignored, and any other tag freezes the
 * rigidbody and starts LevelFailed. The two coroutines share levelEnded, so only the first ending
 * shows its blast or dialog, and the dialog comes from the GameDialogs component on the object
 * named "Main Camera".
 */
using UnityEngine;
using System.Collections;

public class AeroplaneFunctions : MonoBehaviour
{
    public GameObject blast;    
    public GameObject plane;
    public GameObject arrow;
    public GameObject destination;
    public GameObject blastclone;
    public GameObject blastpos;
    public GameObject planedummy;
    public GameObject raycube;
    RaycastHit hit;

    RaycastHit lefthit;
    RaycastHit righthit;

    Ray ray;
    public Vector3 frontoffSets;
    Vector3 rayOrg;

    public Vector3 leftoffSets;
    public Vector3 rightoffSets;

    /// <summary>Set by the first coroutine that ends the level; later ones end at once.</summary>
    bool levelEnded;

    void Start()
    {
        LevelStart.count = 3;
    }

    void Update()
    {

        // The direction is raycube's local forward turned into world space, so the ray turns with
        // raycube, but frontoffSets is added in world axes and does not rotate with it.
        Vector3 fwd = raycube.transform.TransformDirection(Vector3.forward);
        // The drawn length of 10 matches the raycast distance, so the red line in the Scene view
        // shows exactly the range being checked.
        Debug.DrawRay(raycube.transform.position + frontoffSets, fwd * 10, Color.red);

        if (Physics.Raycast(raycube.transform.position + frontoffSets, fwd, out hit, 10))
        {

            // These checks fire again on every frame the ray still touches a collider; levelEnded
            // lets only the first coroutine show its blast and dialog.
            if (hit.collider.tag == "Destination")
            {
                // Making the body kinematic stops physics from moving the plane further, so it
                // stays where contact was detected while the coroutine waits.
                transform.GetComponent<Rigidbody>().isKinematic = true;                
                // Coroutines are started by string name here, so renaming LevelComplete or
                // LevelFailed breaks these calls only at runtime.
                StartCoroutine("LevelComplete");
            }
            
            // This test and the one above cannot both be true for one hit, so each ray starts at
            // most one coroutine per frame.
            if(hit.collider.tag != "Destination" && hit.collider.tag != "Ground")
            {
                print(hit.collider.name);
                transform.GetComponent<Rigidbody>().isKinematic = true;                
                StartCoroutine("LevelFailed");
            }
            
        }
        // The side rays reach 15 units, further than the 10-unit forward ray, and use their own
        // offsets.
        Vector3 Lfwd = raycube.transform.TransformDirection(Vector3.left);
        Debug.DrawRay(raycube.transform.position + leftoffSets, Lfwd * 15, Color.red);
        if (Physics.Raycast(raycube.transform.position + leftoffSets, Lfwd, out lefthit, 15))
        {

            if (lefthit.collider.tag == "Destination")
            {
                transform.GetComponent<Rigidbody>().isKinematic = true;
                StartCoroutine("LevelComplete");
            }

            if (lefthit.collider.tag != "Destination" && lefthit.collider.tag != "Ground")
            {
                print(lefthit.collider.name);
                transform.GetComponent<Rigidbody>().isKinematic = true;
                StartCoroutine("LevelFailed");
            }

        }
        Vector3 Rfwd = raycube.transform.TransformDirection(Vector3.right);
        Debug.DrawRay(raycube.transform.position + rightoffSets, Rfwd * 15, Color.red);
        if (Physics.Raycast(raycube.transform.position + rightoffSets, Rfwd, out righthit, 15))
        {

            if (righthit.collider.tag == "Destination")
            {
                transform.GetComponent<Rigidbody>().isKinematic = true;
                StartCoroutine("LevelComplete");
            }

            if (righthit.collider.tag != "Destination" && righthit.collider.tag != "Ground")
            {
                print(righthit.collider.name);
                transform.GetComponent<Rigidbody>().isKinematic = true;
                StartCoroutine("LevelFailed");
            }

        }

    }

    IEnumerator LevelFailed()
    {
        // This guard prevents the blast from being spawned again, because Update keeps starting
        // this coroutine on every frame of contact.
        if (levelEnded) yield break;
        levelEnded = true;
        yield return new WaitForSeconds(0.1f);
        // The blast appears 1.5 world units above the plane, with the plane's rotation, after a
        // 0.1 s delay; at plane y = 4 it spawns at y = 5.5.
        blastclone = Instantiate(blast, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z), transform.rotation);
        yield return new WaitForSeconds(1);        
        // The dialog is looked up by the exact object name each time, one second after the blast.
        GameObject.Find("Main Camera").GetComponent<GameDialogs>().Dia_Failed();

    }
    IEnumerator LevelComplete()
    {
        if (levelEnded) yield break;
        levelEnded = true;
        // Success waits one full second with no blast, and the rigidbody has already been frozen
        // by Update.
        yield return new WaitForSeconds(1);
        GameObject.Find("Main Camera").GetComponent<GameDialogs>().Dia_Success();
    }
}
