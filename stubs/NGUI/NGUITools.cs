// Replacement for the NGUI UI kit's helper functions (the kit cannot be had): the one that is called.
using UnityEngine;

public static class NGUITools
{
    /// <summary>A random whole number from min to max, both included.</summary>
    public static int RandomRange(int min, int max)
    {
        return Random.Range(min, max + 1);
    }
}
