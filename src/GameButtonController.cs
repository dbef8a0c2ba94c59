/*
 * Handles the in-game menu and pause buttons, either loading ModeSelect after a one-second delay
 * or toggling the time scale.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameButtonController : MonoBehaviour
{
    public void OnMenuButtonClick()
    {
		// WaitForSeconds counts scaled time, so while the game is paused the scene load would
		// never be reached.
		Time.timeScale = 1.0f;
		if (DataStorage.RetrieveSound () == 1) {
			GetComponent<AudioSource> ().Play ();
		} 
		StartCoroutine (LoadMenuScene ());
	}

	IEnumerator LoadMenuScene()
	{
		yield return new WaitForSeconds (1);
		SceneManager.LoadScene ("ModeSelect");
	}
	
    public void OnPauseButtonClick()
    {
		Time.timeScale = Time.timeScale == 0 ? 1 : 0;
	}
}
