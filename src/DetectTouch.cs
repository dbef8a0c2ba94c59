/*
 * Waits for the first click or tap on the intro overlay. After 0.1 seconds it hides itself, asks
 * the first question, clears IsFirstTouch so the answer buttons respond, and hides the menu and
 * sound buttons.
 */
using UnityEngine;
using System.Collections;

public class DetectTouch : MonoBehaviour
{
	public GameController gameControllerScript;
	public GameObject ButtonMenu;
	public GameObject ButtonSound;

	void Update ()
	{
		if (Input.GetMouseButtonDown (0)) {
			StartCoroutine (PerformInitialSetUp ());
		}
	}

	IEnumerator PerformInitialSetUp ()
	{
		yield return new WaitForSeconds (0.1f);
		gameObject.SetActive (false);
		gameControllerScript.AskQuestion ();
		GameManager.Instance.IsFirstTouch = false;
		ButtonMenu.SetActive (false);
		ButtonSound.SetActive (false);
	}
}
