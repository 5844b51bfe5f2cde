// Does the engine's part, as README.md tells.
using System;
using UnityEngine;

var car = new CarControl { rigidbody = new Rigidbody() };
var input = new NewInput { m_Car = car };
var colliders = new[] { car.WheelFL = new WheelCollider(), car.WheelFR = new WheelCollider(), car.WheelRL = new WheelCollider(), car.WheelRR = new WheelCollider() };
var wheels = Array.ConvertAll(colliders, c => new WheelJS { wCollider = c });
foreach (var wheel in wheels)
    wheel.Awake();
var speed = 0F;
var height = 0.5F;
string line;
while ((line = Console.ReadLine()) != null)
{
    // Each space-separated token is name=value; speed and height set the simulated body, any other
    // name sets an input axis, and all of them keep their value on later lines until set again.
    foreach (var pair in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
    {
        var name = pair.Split('=')[0];
        // A token with no '=' or a non-numeric value throws here and ends the run.
        var value = float.Parse(pair.Split('=')[1]);
        if (name == "speed")
            speed = value;
        else if (name == "height")
            height = value;
        else
            Input.axes[name] = value;
    }
    car.rigidbody.velocity = car.transform.forward * speed;
    for (int i = 0; i < 4; i++)
    {
        // Even indexes sit on the left and the first two in front, so i=2 gives (-0.8, height,
        // -1.3), the slot of WheelRL in colliders.
        colliders[i].transform.position = new Vector3(i % 2 == 0 ? -0.8F : 0.8F, height, i < 2 ? 1.3F : -1.3F);
        // Rolling rpm: speed=3 with radius 0.5 gives 3 / 3.14 × 60 ≈ 57.3.
        colliders[i].rpm = speed / (2 * MathF.PI * colliders[i].radius) * 60;
    }
    input.FixedUpdate();
    car.FixedUpdate();
    foreach (var wheel in wheels)
        wheel.Update();
    // Adding 0 prints a torque of -0 (the scripts multiply by -1) as 0.
    Console.WriteLine($"gear {car.gearInput} steer {car.WheelFL.steerAngle} torque {car.WheelRL.motorTorque + 0} brake {car.WheelFL.brakeTorque + 0}/{car.WheelRL.brakeTorque + 0} wheel {wheels[0].transform.position} facing {wheels[0].transform.forward}");
}
