/*
 * Each physics step reads the Unity input axes and turns them into steering, motor, brake and
 * handbrake values on the assigned CarControl. It also picks a drive direction through gearInput.
 * The vertical axis is split into a forward amount and a backward amount, and the sign of
 * gearInput decides which one drives and which one brakes. m_bBrakeRelease carries over between
 * steps: it lets the direction change only after a near-stop with no pedal held, and any braking
 * clears it.
 */
using System;
using UnityEngine;

[System.Serializable]
public class NewInput : MonoBehaviour
{
    public CarControl m_Car;
    bool m_bBrakeRelease = false;
    bool m_bAccelRelease = false;
    float GEARSPEEDMIN = 0.20F;

    public virtual void Start()
    {
    }

    public virtual void FixedUpdate()
    {
        SendInput(m_Car);
    }

    public virtual void SendInput(CarControl Car)
    {
        float horizontal = Mathf.Clamp(Input.GetAxis("Horizontal"), -1, 1);
        var vertical = Mathf.Clamp(Input.GetAxis("Vertical"), 0, 1);
        var backwards = -1 * Mathf.Clamp(Input.GetAxis("Vertical"), -1, 0);
        var handbrake = Mathf.Clamp(Input.GetAxis("Jump"), 0, 1);
        var fwdSpeed = Vector3.Dot(Car.rigidbody.velocity, Car.transform.forward);
        var sideSpeed = Vector3.Dot(Car.rigidbody.velocity, Car.transform.right);
        var angularVelocityMagnitude = Car.rigidbody.angularVelocity.magnitude;
        float gearMotorInput;
        float gearBrakeInput;

        var fwdSpeedSqr = fwdSpeed * fwdSpeed;
        var sideSpeedSqr = sideSpeed * sideSpeed;

        // GEARSPEEDMIN is compared with squared speed, so 0.2 means a forward speed below about
        // 0.45 units per second.
        var gearChange = (fwdSpeedSqr < GEARSPEEDMIN) && (vertical == 0 && backwards == 0);
        var accelRelease = ((Car.gearInput >= 0) && vertical == 0) || ((Car.gearInput < 0) && backwards == 0);
        if (gearChange)
        {
            m_bBrakeRelease = true;
            Car.gearInput = 0;
        }

        if (accelRelease)
            m_bAccelRelease = true;

        if (m_bBrakeRelease)
        {
            if (fwdSpeedSqr < GEARSPEEDMIN)
            {
                // At near standstill, holding back selects reverse and holding forward selects
                // drive.
                if (backwards > 0)
                    Car.gearInput = -1;
                if (vertical > 0)
                    Car.gearInput = 1;
            }
            else if (sideSpeedSqr < GEARSPEEDMIN && angularVelocityMagnitude < GEARSPEEDMIN)
            {
                // When the car is moving but not sliding or spinning, any pedal sets the gear to
                // match the actual direction of travel.
                if (fwdSpeed > 0 && Car.gearInput <= 0 && (vertical > 0 || backwards > 0))
                    Car.gearInput = 1;

                if (fwdSpeed < 0 && Car.gearInput >= 0 && (vertical > 0 || backwards > 0))
                    Car.gearInput = -1;
            }
        }

        // In reverse the roles swap, so with gearInput -1 a full forward press gives motor 0 and
        // brake 1.
        if (Car.gearInput < 0)
        {
            gearMotorInput = backwards;
            gearBrakeInput = vertical;
        }
        else
        {
            gearMotorInput = vertical;
            gearBrakeInput = backwards;
        }

        // Braking blocks further gear changes until the car stops again with no pedal held.
        if (gearBrakeInput > 0)
            m_bBrakeRelease = false;

        Car.steerInput = horizontal;
        Car.motorInput = gearMotorInput;
        Car.brakeInput = gearBrakeInput;
        Car.handbrakeInput = handbrake;
    }
}
