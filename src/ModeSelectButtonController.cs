/*
 * Runs the mode select screen. Each mode button stores a timeToShow value (60 for time trial, 5
 * for classic) and plays a click when sound is on. After one second it records the mode name and
 * loads the game scene. The sound button toggles the background music and the stored sound flag
 * together.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class ModeSelectButtonController : MonoBehaviour
{
	public GameObject soundToggle;
	public AudioSource bgMusicAudioSource;
	void Start()
	{
		// On first run the flags are initialised with sound on, and the music is neither started
		// nor stopped here.
		if (DataStorage.RetrieveFirstRun () == 0) 
		{
			DataStorage.StoreFirstRun (1);
			DataStorage.StoreSound (1);
		}

		else if (DataStorage.RetrieveSound () == 1)
			bgMusicAudioSource.Play ();
		
		else
			bgMusicAudioSource.Stop ();	
	}

	public void OnTimeTrailButtonClick()
	{
		PlayerPrefs.SetInt ("timeToShow", 60);
        if (DataStorage.RetrieveSound () == 1) 
		{
            GetComponent<AudioSource> ().Play ();
		}
		StartCoroutine (LoadTimeTrailGameScene ());
	}

	IEnumerator LoadTimeTrailGameScene()
	{
		yield return new WaitForSeconds (1);
		// The mode name is stored only after the delay, just before the scene load whose
		// GameController reads it.
		DataStorage.StoreModeDetail ("TimeTrial");
		SceneManager.LoadScene ("NewGameScene");  
	}
	
	public void OnClassicButtonClick()
    {
		PlayerPrefs.SetInt ("timeToShow", 5);
        if (DataStorage.RetrieveSound () == 1)
		{
            GetComponent<AudioSource> ().Play ();
		}
        StartCoroutine (LoadClassicGameScene ());
	}

	IEnumerator LoadClassicGameScene()
	{
		yield return new WaitForSeconds (1);
		DataStorage.StoreModeDetail ("Classic");
		SceneManager.LoadScene ("NewGameScene");  
    }

	public void OnInstructionButtonClick()
    {
		if (DataStorage.RetrieveSound () == 1) 
		{
			GetComponent<AudioSource> ().Play (); 
		}
		StartCoroutine (LoadInstructionScene ());
    }

	IEnumerator LoadInstructionScene()
	{
		yield return new WaitForSeconds (1);
		SceneManager.LoadScene ("Instruction");  
	}
	
	public void OnSoundButtonClick()
	{
		if (DataStorage.RetrieveSound () == 1) 
		{
			bgMusicAudioSource.Stop ();
			DataStorage.StoreSound (0);
		} 
		else 
		{
			bgMusicAudioSource.Play ();
			DataStorage.StoreSound (1);
		}
	}
}
