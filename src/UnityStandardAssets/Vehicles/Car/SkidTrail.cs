using System.Collections;
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
    public class SkidTrail : MonoBehaviour
    {
        // This script manages the behaviour of a Skid Trail GameObject.

        [SerializeField] private float m_PersistTime;                                      // how long the trail stays after it is left behind

        private IEnumerator Start()
        {
            while (true)
            {
                // wait for a frame so the emitter can get to a position.
                yield return null;
                // Checked every frame. While the trail hangs under a wheel it lives on, and only
                // once it is left behind does its persist timer start.
                if (transform.parent.parent == null)
                {
                    // if there is no parent to the parent then we are a static trail being left by a ground tile
                    Destroy (gameObject, m_PersistTime);
                }
            }
        }
    }
}
