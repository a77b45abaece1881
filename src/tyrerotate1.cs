using UnityEngine;

/// <summary>
/// Spins its wheel about the axle while enabled.
/// </summary>
public class tyrerotate1 : MonoBehaviour
{
    public float speed = 360f;

    void Update()
    {
        transform.localRotation = transform.localRotation * Quaternion.Euler(speed * Time.deltaTime, 0f, 0f);
    }
}
