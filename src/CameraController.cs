/*
 * Tilts the camera up and down with vertical mouse movement each frame.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
{
	
	void Update ()
	{
		transform.localRotation *= Quaternion.Euler(  100f * -Input.GetAxis ("Mouse Y") * Time.fixedDeltaTime, 0, 0 );
	}
}
