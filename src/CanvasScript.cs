/*
 * Switches this canvas to camera space and binds it to the first camera found at start.
 */
using UnityEngine;

public class CanvasScript : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		gameObject.GetComponent<Canvas> ().renderMode = RenderMode.ScreenSpaceCamera;
		gameObject.GetComponent<Canvas> ().worldCamera = GameObject.FindObjectOfType<Camera> ();
	}
}
