/*
 * Turns the player with horizontal mouse movement, counts pickups touched, and reloads scene 0 on
 * touching anything else.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
	int score = 0;

	void Update ()
	{
		transform.localRotation *= Quaternion.Euler( 0, 100f * Input.GetAxis( "Mouse X" ) * Time.fixedDeltaTime, 0 );
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Pickup")
		{
			score += 1;
			// Runs any Kill method on the other object's components; SpawnBehaviour's Kill
			// destroys its object.
			other.SendMessage ("Kill");
		}

		else
		{
			Debug.Log (score);
			Kill ();
		}
	}

	void Kill ()
	{
		Application.LoadLevel (0);
	}
}
