/*
 * Drives a vehicle in physics steps. Vertical input becomes motor torque and horizontal input
 * becomes steering angle, applied to the wheel colliders of each axle flagged for them.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Both wheels of an axle always get the same values.
/// </summary>
[System.Serializable]
public class AxleInfo
{
    public WheelCollider leftWheel;
    public WheelCollider rightWheel;
    public bool motor;
    public bool steering;
}

public class SimpleCarController : MonoBehaviour
{
    public List<AxleInfo> axleInfos;

    public float maxMotorTorque;
    public float maxSteeringAngle;

    public void FixedUpdate()
    {
        // With axes from -1 to 1, maxMotorTorque 500 and input 0.5 give torque 250, and negative
        // input reverses.
        float motor = maxMotorTorque * Input.GetAxis("Vertical");
        float steering = maxSteeringAngle * Input.GetAxis("Horizontal");

        foreach (AxleInfo axleInfo in axleInfos)
        {
            if (axleInfo.steering)
            {
                axleInfo.leftWheel.steerAngle = steering;
                axleInfo.rightWheel.steerAngle = steering;
            }
            if (axleInfo.motor)
            {
                axleInfo.leftWheel.motorTorque = motor;
                axleInfo.rightWheel.motorTorque = motor;
            }
        }
    }
}
