using System;
using UnityEngine;

[System.Serializable]
public class CarControl : MonoBehaviour
{
    public WheelCollider WheelFL, WheelFR, WheelRL, WheelRR;
    public float steerMax = 30F;
    public float motorMax = 500F;
    public float brakeMax = 2000F;
    public float steerInput, motorInput, brakeInput, handbrakeInput;
    public int gearInput;

    public virtual void FixedUpdate()
    {
        // The front wheels steer; the rear wheels drive, backwards in reverse and not in neutral.
        WheelFL.steerAngle = WheelFR.steerAngle = steerInput * steerMax;
        WheelRL.motorTorque = WheelRR.motorTorque = gearInput * motorInput * motorMax;
        // The handbrake holds the rear wheels alone.
        WheelFL.brakeTorque = WheelFR.brakeTorque = brakeInput * brakeMax;
        WheelRL.brakeTorque = WheelRR.brakeTorque = Math.Max(brakeInput, handbrakeInput) * brakeMax;
    }
}
