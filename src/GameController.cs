/*
 * Drives one game scene. On start it records the chosen mode in GameManager and picks the matching
 * music clip. Each AskQuestion call spawns a new question prefab and shows the mode's timer
 * display. The static instance lets question objects request the next question. The sound and
 * music toggles store their on/off state through DataStorage, where 1 means on, and swap the
 * button sprites to match.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameController : MonoBehaviour 
{
	public GameObject QuestionPref;

	public GameObject TimeTrailTimeLeft;
	public GameObject ClassicGameModeTimeLeft;

	public GameObject ChancesText;

	public GameObject ButtonMusic;
	public GameObject ButtonSound;

	public Sprite musicOn, musicOff, soundOn, soundOff;

	public bool timeTrial;
	public bool classic;

	/// <summary>
	/// Set in Start to the most recent GameController so that other objects can call AskQuestion.
	/// </summary>
	public static GameController instance;

	/// <summary>
	/// Questions asked so far in this scene; it is 0 before the first AskQuestion.
	/// </summary>
	public int count;

	[Header ("Audio")]
	public AudioClip swooshOutClip;
	public AudioClip gameMode1Clip;
	public AudioClip gameMode2Clip;
	public AudioClip click;
	public AudioSource audioSource;
	public AudioSource musicSource;

	void Start () 
	{
		instance = this;
		// Any mode string other than Classic is treated as the time-trial branch.
		if(DataStorage.RetrieveModeDetail().Equals("Classic"))
		{
            GameManager.Instance.IsClassicMode = true;
            musicSource.clip = gameMode1Clip;
			if (DataStorage.RetrieveMusic () == 1) 
			{
				musicSource.Play ();
			}
		}
		else
		{
            GameManager.Instance.IsClassicMode = false;
            musicSource.clip = gameMode2Clip;
			if (DataStorage.RetrieveMusic () == 1)
			{
				musicSource.Play ();
			}
		}
	}

	public void AskQuestion()
	{
		// The swoosh plays only from the second question on.
		if (count > 0) 
		{
			PlaySwooshOutSound ();
		}
		count++;
		// The timer display is reset for every question when timeToShow is 5, but only for the
		// first question when it is 60.
		if (PlayerPrefs.GetInt ("timeToShow") == 5 || count == 1)
		{
			EnableTimer ();
		}
		Instantiate (QuestionPref);
	}

	void EnableTimer()
	{ 
		if(DataStorage.RetrieveModeDetail().Equals("Classic"))
		{
			ChancesText.SetActive (true);
			ClassicGameModeTimeLeft.SetActive (true);
		}
		else
		{
			TimeTrailTimeLeft.SetActive (true);
			// Only 60 and 5 set the text; any other stored value leaves the text unchanged.
			if (PlayerPrefs.GetInt ("timeToShow") == 60)
			{
				TimeTrailTimeLeft.GetComponent<Text> ().text = "60";
			}
			else if (PlayerPrefs.GetInt ("timeToShow") == 5)
			{
				TimeTrailTimeLeft.GetComponent<Text> ().text = "5";
			}
		}	
	}

	public void EnableAudioButtons()
	{
		ButtonSound.SetActive (true);
		ButtonMusic.SetActive (true);

		if (DataStorage.RetrieveSound () == 1) 
			ButtonSound.GetComponent<Image> ().sprite = soundOn;
		else
			ButtonSound.GetComponent<Image> ().sprite = soundOff;

		if (DataStorage.RetrieveMusic () == 1) 
		{
			ButtonMusic.GetComponent<Image> ().sprite = musicOn;
			// Playback is synced to the stored setting here, so this call also starts or stops the
			// track.
			musicSource.Play ();
		} 
		else 
		{
			ButtonMusic.GetComponent<Image> ().sprite = musicOff;
			musicSource.Stop ();
		}
	}

	public void OnSoundButtonClicked()
	{
		if (DataStorage.RetrieveSound () == 1) 
		{
			if (DataStorage.RetrieveSound () == 1) 
			{
				PlayButtonClickSound ();
			}
			DataStorage.StoreSound (0);
			ButtonSound.GetComponent<Image> ().sprite = soundOff;
		} 
		else 
		{
			DataStorage.StoreSound (1);
			ButtonSound.GetComponent<Image> ().sprite = soundOn;
		}
	}

	public void OnMusicButtonClicked()
	{
		if (DataStorage.RetrieveSound () == 1) 
		{
			PlayButtonClickSound ();
		}
		if (DataStorage.RetrieveMusic () == 1) 
		{
			musicSource.Stop ();
			DataStorage.StoreMusic (0);
			ButtonMusic.GetComponent<Image> ().sprite = musicOff;
		} 
		else 
		{
			musicSource.Play ();
			DataStorage.StoreMusic (1);
			ButtonMusic.GetComponent<Image> ().sprite = musicOn;
		}
	}

	public void PlayButtonClickSound()
	{
		if (DataStorage.RetrieveSound () == 1) 
		{
			audioSource.PlayOneShot (click);
		}
	}

	public void PlaySwooshOutSound()
	{
		if (DataStorage.RetrieveSound () == 1) 
		{
			audioSource.PlayOneShot (swooshOutClip);
		}
	}
}
