using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
    public class Mudguard : MonoBehaviour
    {
        public CarController carController; // Reference to actual car controller
        private Quaternion m_OriginalRotation;


        private void Start()
        {
            m_OriginalRotation = transform.localRotation;
        }


        /// <summary>
        /// The rest rotation is captured once in Start, so each frame applies the current steer
        /// angle fresh and it never accumulates.
        /// </summary>
        private void Update()
        {
            // rotate the specified object to ensure it always stays in the default local rotation
            transform.localRotation = m_OriginalRotation*Quaternion.Euler(0f, carController.CurrentSteerAngle, 0f);
        }
    }
}
