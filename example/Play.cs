using System;
using UnityEngine;

// Builds the level that the scripts expect and plays it
public static class Play
{
	public static void Level ()
	{
		new GameObject ("0");
		new GameObject ("Player", typeof (Rigidbody), typeof (Collider), typeof (PlayerController), typeof (PlayerGravity), typeof (KeyInput)).transform.position = new Vector3 (0, 10, 0);
		new GameObject ("Camera", typeof (CameraController));
		new GameObject ("Spawner", typeof (SpawnController)).GetComponent<SpawnController> ().spawns = [Item ("Pickup", typeof (PickupGravity)), Item ("Killer")];
	}

	// A prefab, kept out of the scene
	static GameObject Item (string name, params Type[] more)
	{
		GameObject item = new GameObject (name, [typeof (Rigidbody), typeof (Collider), typeof (SpawnBehaviour), .. more]) { tag = name };
		item.GetComponent<Collider> ().isTrigger = true;
		Engine.scene.Remove (item);
		return item;
	}

	// A frame a line: "<mouse x> <mouse y> [esc]"
	public static void Main ()
	{
		Engine.levels.Add (Level);
		Level ();
		string line;
		while (!Application.quit && (line = Console.ReadLine ()) != null)
		{
			string[] words = line.Split (' ');
			Input.axes ["Mouse X"] = float.Parse (words [0]);
			Input.axes ["Mouse Y"] = float.Parse (words [1]);
			Input.key = line.EndsWith ("esc") ? KeyCode.Escape : KeyCode.None;
			Engine.Frame ();
			Transform player = GameObject.Find ("Player").transform;
			// Items: all but the level's four objects
			Console.WriteLine ($"{Time.time:F2} player {player.position:F1} facing {player.forward:F2} camera {GameObject.Find ("Camera").transform.forward:F2} items {Engine.scene.Count - 4}");
		}
	}
}
