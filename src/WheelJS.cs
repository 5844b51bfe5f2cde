/*
 * Each frame, places this visual wheel on the ground under its WheelCollider using a raycast, then
 * steers and spins it from the collider's steer angle and rpm.
 */
using System;
using UnityEngine;

[System.Serializable]
public class WheelJS : MonoBehaviour
{
    public WheelCollider wCollider;
    public float sus = 0.1F;
    private float wheelRotation;

    public virtual void Awake()
    {
        wheelRotation = 0;
    }

    public virtual void Update()
    {
        RaycastHit hit;
        Vector3 position;
        // On a hit, the wheel centre sits one radius above the contact point; otherwise the wheel
        // hangs below at full suspension travel plus 0.15.
        if (Physics.Raycast(wCollider.transform.position, -wCollider.transform.up, out hit, wCollider.radius + wCollider.suspensionDistance + sus))
            position = hit.point + wCollider.transform.up * wCollider.radius;
        else
            position = wCollider.transform.position - wCollider.transform.up * (wCollider.suspensionDistance + 0.15F);
        transform.position = position;
        transform.rotation = wCollider.transform.rotation * Quaternion.Euler(wheelRotation, wCollider.steerAngle, 0);
        // Multiplying rpm by 6 converts revolutions per minute into degrees per second (360 / 60).
        wheelRotation += wCollider.rpm * 6 * Time.deltaTime;
    }
}
