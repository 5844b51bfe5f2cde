// A plain stand-in for the Unity engine: only what the scripts and the example call.
using System;
using System.Collections.Generic;
using N = System.Numerics;

namespace UnityEngine;

public class Component
{
    public Transform transform = new Transform();
    public Rigidbody rigidbody;
}

public class MonoBehaviour : Component
{
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation = Quaternion.Euler(0, 0, 0);
    public Vector3 forward => rotation * new Vector3(0, 0, 1);
    public Vector3 right => rotation * new Vector3(1, 0, 0);
    public Vector3 up => rotation * new Vector3(0, 1, 0);
}

public class Rigidbody : Component
{
    public Vector3 velocity, angularVelocity;
}

public class WheelCollider : Component
{
    public float radius = 0.5F;
    public float suspensionDistance = 0.3F;
    public float steerAngle, motorTorque, brakeTorque, rpm;
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + -b;
    public static Vector3 operator -(Vector3 a) => a * -1;
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
    public float magnitude => MathF.Sqrt(Dot(this, this));
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public struct Quaternion
{
    N.Quaternion q;

    // Degrees; turns about z, then x, then y, as Unity does.
    public static Quaternion Euler(float x, float y, float z)
    {
        var r = MathF.PI / 180;
        return new Quaternion { q = N.Quaternion.CreateFromYawPitchRoll(y * r, x * r, z * r) };
    }

    public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion { q = a.q * b.q };

    public static Vector3 operator *(Quaternion a, Vector3 v)
    {
        var t = N.Vector3.Transform(new N.Vector3(v.x, v.y, v.z), a.q);
        return new Vector3(t.X, t.Y, t.Z);
    }
}

public struct RaycastHit
{
    public Vector3 point;
}

public static class Physics
{
    // The world is flat ground: the ray hits where it reaches y = 0, if that is within maxDistance.
    public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
    {
        var t = -origin.y / direction.y;
        hit = new RaycastHit { point = origin + direction * t };
        return t >= 0 && t * direction.magnitude <= maxDistance;
    }
}

public static class Mathf
{
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
}

public static class Input
{
    // The value that the host last set for each axis.
    public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
}

public static class Time
{
    // Unity's physics step, in seconds.
    public static float deltaTime = 0.02F;
}
