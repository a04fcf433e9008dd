/*
 * Pulls a pickup's rigidbody toward the object named "0" with a constant force on each physics
 * step.
 */
using UnityEngine;

public class PickupGravity : MonoBehaviour
{
	float force;
	Transform planetTransform;
	Vector3 gravityVector;
	Rigidbody pickupRigidbody;

	void Start ()
	{
		force = 20f;
		planetTransform = GameObject.Find ("0").transform;
		pickupRigidbody = gameObject.GetComponent<Rigidbody>();
	}

	void FixedUpdate()
	{
		// Normalizing keeps the pull at force 20 whatever the distance.
		gravityVector = (planetTransform.position - transform.position).normalized;
		pickupRigidbody.AddForce (gravityVector * force);
	}
}
