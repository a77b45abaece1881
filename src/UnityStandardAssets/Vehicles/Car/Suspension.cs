using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
    public class Suspension : MonoBehaviour
    {
        public GameObject wheel;                                  // Reference to the wheel object

        private Vector3 m_TargetOriginalPosition;
        private Vector3 m_Origin;                                 // Where the suspension was when we are created (the position of the suspension as decided by the shock absorbers)


        // Use this for initialization
        private void Start()
        {
            // Both rest positions are captured together so the shock copies only the wheel's
            // offset from its start: if the wheel sits 0.1 lower, the shock sits 0.1 lower.
            m_TargetOriginalPosition = wheel.transform.localPosition;
            m_Origin = transform.localPosition;
        }


        // Update is called once per frame
        private void Update()
        {
            // make the shock graphics area always the correct position between the suspension origin and wheel position.
            transform.localPosition = m_Origin + (wheel.transform.localPosition - m_TargetOriginalPosition);
        }
    }
}
