// Replacement for Unity's Standard Assets car controller (not to be had here): no wheel physics; the car
// turns its wheels and moves along its forward direction.
using System;
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
    public class CarController : MonoBehaviour
    {
        [SerializeField] private float m_MaximumSteerAngle = 25f;
        [SerializeField] private float m_TopSpeed = 20f;

        public float CurrentSteerAngle { get; private set; }

        /// <summary>
        /// Steering -1 to 1, accel 0 to 1, footbrake -1 to 0 (reversing), handbrake 0 to 1 (stopping).
        /// </summary>
        public void Move(float steering, float accel, float footbrake, float handbrake)
        {
            steering = Math.Clamp(steering, -1f, 1f);
            accel = Math.Clamp(accel, 0f, 1f);
            footbrake = -1f * Math.Clamp(footbrake, -1f, 0f);
            handbrake = Math.Clamp(handbrake, 0f, 1f);
            CurrentSteerAngle = steering * m_MaximumSteerAngle;

            float speed = (accel - footbrake) * (1f - handbrake) * m_TopSpeed;
            transform.rotation = transform.rotation * Quaternion.Euler(0f, CurrentSteerAngle * Math.Sign(speed) * Time.deltaTime, 0f);
            transform.position = transform.position + transform.TransformDirection(Vector3.forward) * speed * Time.deltaTime;
        }
    }
}
