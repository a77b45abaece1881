using UnityEngine;

/// <summary>
/// The second joystick's events, on the main camera; HorseWorking turns it on for the second horse.
/// </summary>
public class JoystickEvent1 : MonoBehaviour
{
}
