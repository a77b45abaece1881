// Replacement for the racing kit's chase camera (not to be had here): it holds the distance, height and
// look-at height that the vehicles set; there is no renderer to look through.
using UnityEngine;

namespace RGSK
{
    public class PlayerCamera : MonoBehaviour
    {
        public float distance;
        public float height;
        public float lookAtHeight;
    }
}
