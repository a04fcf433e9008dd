/*
 * Pushes the player forward around the object named "0" while pulling it toward that object and
 * keeping its up axis pointing away from it.
 */
using UnityEngine;

public class PlayerGravity: MonoBehaviour {
	float force;
	Transform planetTransform;
	Vector3 gravityVector;
	Rigidbody playerRigidbody;

	void Start ()
	{
		force = 10.0f;
		planetTransform = GameObject.Find ("0").transform; // Name of planet
		playerRigidbody = gameObject.GetComponent<Rigidbody>();
	}

	void FixedUpdate()
	{
		gravityVector = (planetTransform.position - transform.position).normalized;

		// Forward thrust is 15, against a pull of 10.
		playerRigidbody.AddForce (transform.forward * (1.5f * force));
		playerRigidbody.AddForce (gravityVector * force);

		transform.rotation = Quaternion.LookRotation(transform.forward, -gravityVector);

		// Exp(10) is about 22026, so this fires above a speed of about 148 and cuts the speed to
		// 20.
		if (playerRigidbody.velocity.sqrMagnitude > Mathf.Exp (force))
		{
			playerRigidbody.velocity = playerRigidbody.velocity.normalized * (2f * force);
		}

	}

}
