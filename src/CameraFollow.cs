using UnityEngine;

/// <summary>
/// On the main camera: the messages sent up from it point it at the object to follow next, and it
/// keeps that object in view from offset.
/// </summary>
public class CameraFollow : MonoBehaviour
{
    public GameObject tar;
    public GameObject tar2;
    public GameObject stickprison2;
    public GameObject stickprison3;
    public GameObject stickprison4;
    public GameObject stickprison5;
    public GameObject stickprison6;
    public GameObject heli;
    public Vector3 offset = new Vector3(0f, 5f, -10f);

    GameObject target;

    void Update()
    {
        if (target != null) transform.position = target.transform.position + offset;
    }

    void SetTar() { target = tar; }
    void SetTar2() { target = tar2; }
    void StickMan2() { target = stickprison2; }
    void StickMan3() { target = stickprison3; }
    void StickMan4() { target = stickprison4; }
    void StickMan5() { target = stickprison5; }
    void StickMan6() { target = stickprison6; }
    void Heli() { target = heli; }
}
