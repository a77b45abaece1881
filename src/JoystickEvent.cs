using UnityEngine;

/// <summary>
/// The first joystick's events, on the main camera. stickmancounter counts the prisoners that have
/// arrived.
/// </summary>
public class JoystickEvent : MonoBehaviour
{
    public static int stickmancounter;
}
