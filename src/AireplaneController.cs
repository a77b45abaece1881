using UnityEngine;

public class AireplaneController : MonoBehaviour
{

    public GameObject blastparticles;
    public GameObject blastparticlesclone;

    void Start()
    {

    }



    void Update()
    {



    }

    /// <summary>
    /// Trigger-based check: a Destination contact counts as success, a Ground contact is ignored,
    /// and anything else fails.
    /// </summary>
    void OnTriggerEnter(Collider hit)
    {

        if (hit.tag != "Ground" && hit.tag != "Destination")
        {
            print(hit.name);
            // No guard against re-entry; each new trigger contact spawns another blast and opens
            // another dialog.
            blastparticlesclone = Instantiate(blastparticles, transform.position, transform.rotation);
            GameObject.Find("Main Camera").GetComponent<GameDialogs>().Dia_Failed();            
        }
        else if (hit.tag == "Destination")
        {
          GameObject.Find("Main Camera").GetComponent<GameDialogs>().Dia_Success();         
        }
    }
}
