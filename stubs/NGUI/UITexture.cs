// Replacement for the NGUI UI kit's texture widget (the kit cannot be had): the scripts only turn it
// on and off.
using UnityEngine;

public class UITexture : Behaviour
{
}
