/*
 * Starts play on the first touch: hides the prompt, shows the audio buttons, asks the first
 * question and unlocks answering.
 */
using UnityEngine;

public class TouchToPlay : MonoBehaviour 
{
	public GameController gameController;
	public GameObject ButtonsPanel;
	public void PerformInitialSetUp()
	{
		gameObject.SetActive (false);

		gameController.EnableAudioButtons ();
		gameController.AskQuestion ();

		Instantiate (ButtonsPanel);

        GameManager.Instance.IsFirstTouch = false;
	}
}
