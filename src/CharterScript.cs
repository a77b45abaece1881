using UnityEngine;

/// <summary>
/// Walks a walker or drives a traffic car straight ahead while enabled; disabled, it stands still.
/// </summary>
public class CharterScript : MonoBehaviour
{
    public float speed = 3f;

    void Update()
    {
        transform.position = transform.position + transform.TransformDirection(Vector3.forward) * speed * Time.deltaTime;
    }
}
