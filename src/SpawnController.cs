/*
 * Spawns a random prefab from the list at a random point around the origin on frames in the first
 * half of every second.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpawnController : MonoBehaviour
{
	public List<GameObject> spawns; // Has to be public

	void Update ()
	{
		// This runs on every frame while the condition holds, so several items can appear each
		// second.
		if (Time.time % 1.0f < 0.5f)
			SpawnItem ();
	}

	void SpawnItem()
	{
		// Each coordinate has a size of 60 to 100 with a random sign, for example (-73, 88, -61).
		transform.position = new Vector3 (Invert() * Random.Range(60f, 100f), Invert() * Random.Range(60f, 100f), Invert() * Random.Range(60f, 100f));
		Instantiate (spawns [Random.Range (0, spawns.Count)], transform.position, Quaternion.identity);
	}

	float Invert()
	{
		if (Random.Range (-1f, 1f) < 0) // Inverted position
				return -1f;
		return 1f; // Same position
	}

}
