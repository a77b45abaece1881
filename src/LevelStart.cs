using UnityEngine;

/// <summary>
/// count tells which control set is in use: the scripts set it as the player changes vehicle.
/// </summary>
public class LevelStart : MonoBehaviour
{
    public static int count;
}
