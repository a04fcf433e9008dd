/*
 * Gives each spawned object a lifetime of 120 seconds if tagged "Killer" and 60 otherwise, then
 * destroys it through its Kill message; it also shoves the object in a random direction at start
 * and at intervals after that.
 */
using UnityEngine;

public class SpawnBehaviour : MonoBehaviour
{
	float startTime;
	int killSeconds;
	Rigidbody spawnRigidbody;

	void Start()
	{
		startTime = Time.time;
		
		if (tag == "Killer")
				killSeconds = 120;
		else
				killSeconds = 60;
					
		spawnRigidbody = gameObject.GetComponent<Rigidbody> ();
		MoveObject ();
	}

	void Update()
	{
		// This is checked every frame, so once the lifetime has passed, Kill is sent to this
		// object's own components.
		if (Time.time - startTime >= killSeconds - 0) // Last number is delay
			SendMessage ("Kill");

	}

	void FixedUpdate()
	{
		// This holds during the first tenth of each ten-second window, possibly on several physics
		// steps in a row.
		if (Time.time % 10.0f < 0.1f) // Throw the object around
			MoveObject ();

	}

	void MoveObject()
	{
		// The integer Range excludes its maximum, which gives six cases, one for each axis
		// direction.
		switch(Random.Range(0, 6))
		{
			case 0:
				spawnRigidbody.AddForce ( Invert() * Vector3.left * Random.Range(100f, 500f));
				break;
		
			case 1:
				spawnRigidbody.AddForce ( Invert() * Vector3.right * Random.Range(100f, 500f));
				break;

			case 2:
				spawnRigidbody.AddForce ( Invert() * Vector3.up * Random.Range(100f, 500f));
				break;
		
			case 3:
				spawnRigidbody.AddForce ( Invert() * Vector3.down * Random.Range(10f, 500f));
				break;

			case 4:
				spawnRigidbody.AddForce ( Invert() * Vector3.forward * Random.Range(10f, 500f));
				break;
		
			case 5:
				spawnRigidbody.AddForce ( Invert() * Vector3.back * Random.Range(10f, 500f));
				break;
		}
	}

	float Invert()
	{
		// Returns minus one or one with about equal odds.
		if (Random.Range (-1f, 1f) < 0) // Inverted velocity
				return -1f;
		return 1f; // Same velocity
	}

	void Kill()
	{
		Destroy (gameObject);
	}

}
