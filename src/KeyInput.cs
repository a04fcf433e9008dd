/*
 * Exits the application on the frame Escape is first pressed.
 */
using UnityEngine;

public class KeyInput : MonoBehaviour
{
	
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape))
			Application.Quit ();
	}
}
