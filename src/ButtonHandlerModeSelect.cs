/*
 * Runs the mode-select menu. It shows both stored best scores, restores the sound and music
 * toggles from PlayerPrefs, and switches between the main, exit, instructions and info panels.
 * Preferences are read and written through DataStorage, and most buttons play the click sound only
 * when the stored sound flag is on. Starting a mode stores the countdown length under
 * "timeToShow", waits briefly, stores the mode name and then loads the game scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ButtonHandlerModeSelect : MonoBehaviour
{
	public GameObject ButtonClassicGameMode;
	public GameObject ButtonTimeTrialGameMode;
	public GameObject ButtonInstructions;
	public GameObject ButtonExit;
	public GameObject ButtonSound;
	public GameObject ButtonMusic;
	public GameObject ButtonRate;
	public GameObject ButtonMoreApps;
	public GameObject ButtonExitYes;
	public GameObject ButtonExitNo;
	public GameObject ButtonInstructionsBack;
	public GameObject ButtonsPanel;
	public GameObject BackgroundPanel;
	public GameObject ExitMenuPanel;
	public GameObject InstructionsPanel;
	public GameObject InfoPanel;
	/// <summary>
	/// Played or stopped to match the stored music flag, both at start and on toggle.
	/// </summary>
	public AudioSource BackgroundMusic;
	public AudioClip AudioButtonClick;
	/// <summary>
	/// These sprite pairs are swapped onto the sound and music buttons' Image so each icon shows
	/// the stored state.
	/// </summary>
	public Sprite SpriteMusic_Off;
	public Sprite SpriteMusic_On;
	public Sprite SpriteSound_Off;
	public Sprite SpriteSound_On;
	public Text HighScoreClassic;
	public Text HighScoreTimeTrial;

	void Start ()
	{
		UpdateHighScore ();

		// The initial value is overwritten at once. A missing key reads 0, which equals
		// FIRST_RUN_YES, so a fresh install takes this branch once and then stores NO (1).
		int firstRun = 1;
		firstRun = DataStorage.RetrieveFirstRun ();
		if (firstRun == Constants.PLAYERPREF_FIRST_RUN_YES) {
			DataStorage.StoreFirstRun (Constants.PLAYERPREF_FIRST_RUN_NO);

			// A fresh install defaults both sound and music to on, storing the flags and the
			// matching icons.
			ButtonSound.GetComponent<Image> ().sprite = SpriteSound_On;
			DataStorage.StoreSound (Constants.PLAYERPREF_SOUND_ON);

			ButtonMusic.GetComponent<Image> ().sprite = SpriteMusic_On;
			DataStorage.StoreMusic (Constants.PLAYERPREF_MUSIC_ON);
		} else {
			// Later runs restore the icons and the music playback from the stored flags.
			HandleSoundButtons ();
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Escape backs out of whichever panel is showing. The exit panel is checked first, so
		// Escape there cancels quitting, while Escape on the main buttons opens the exit prompt.
		if (Input.GetKeyDown (KeyCode.Escape) == true) {
			if (ExitMenuPanel.activeSelf == true) {
				OnButtonExitNo ();
			}else if (ButtonsPanel.activeSelf == true) {
				OnButtonExit ();
			} else if (InstructionsPanel.activeSelf == true) {
				OnButtonInstructionsBack ();
			} else if (InfoPanel.activeSelf == true) {
				OnButtonInfoBack ();
			}
		}
	}

	public void OnButtonSound ()
	{
		int sound = Constants.PLAYERPREF_SOUND_ON;
		// A missing sound key reads 0, which is SOUND_OFF, so the first press turns sound on.
		sound = DataStorage.RetrieveSound ();
		if (sound == Constants.PLAYERPREF_SOUND_ON) {
			// The click plays before sound is switched off, so only turning sound off is audible.
			PlayButtonClickSound ();
			DataStorage.StoreSound (Constants.PLAYERPREF_SOUND_OFF);
			ButtonSound.GetComponent<Image> ().sprite = SpriteSound_Off;
		} else {
			DataStorage.StoreSound (Constants.PLAYERPREF_SOUND_ON);
			ButtonSound.GetComponent<Image> ().sprite = SpriteSound_On;
		}
	}

	public void OnButtonMusic ()
	{
		if (DataStorage.RetrieveSound () == Constants.PLAYERPREF_SOUND_ON) {
			PlayButtonClickSound ();
		}
		// BackgroundMusic is stopped or started together with the stored flag and the icon,
		// keeping all three in step.
		if (DataStorage.RetrieveMusic () == Constants.PLAYERPREF_MUSIC_ON) {
			BackgroundMusic.Stop ();
			DataStorage.StoreMusic (Constants.PLAYERPREF_MUSIC_OFF);
			ButtonMusic.GetComponent<Image> ().sprite = SpriteMusic_Off;
		} else {
			BackgroundMusic.Play ();
			DataStorage.StoreMusic (Constants.PLAYERPREF_MUSIC_ON);
			ButtonMusic.GetComponent<Image> ().sprite = SpriteMusic_On;
		}
	}

	public void OnButtonRate ()
	{
		if (DataStorage.RetrieveSound () == Constants.PLAYERPREF_SOUND_ON) {
			PlayButtonClickSound ();
		}
		RateMe.instance.OnButton_Rate ();
	}

	public void OnButtonMoreApps ()
	{
		if (DataStorage.RetrieveSound () == Constants.PLAYERPREF_SOUND_ON) {
			PlayButtonClickSound ();
		}
		RateMe.instance.OnButton_MoreApps ();
	}

	public void OnButtonExit ()
	{
		if (DataStorage.RetrieveSound () == Constants.PLAYERPREF_SOUND_ON) {
			PlayButtonClickSound ();
		}
		BackgroundPanel.SetActive (false);
		ButtonsPanel.SetActive (false);
		ExitMenuPanel.SetActive (true);
	}

	public void OnButtonExitNo ()
	{
		if (DataStorage.RetrieveSound () == Constants.PLAYERPREF_SOUND_ON) {
			PlayButtonClickSound ();
		}
		BackgroundPanel.SetActive (true);
		ButtonsPanel.SetActive (true);
		ExitMenuPanel.SetActive (false);
	}

	public void OnButtonExitYes ()
	{
		AdvertisementsManager.instance.DestroyInterstitials ();
		if (DataStorage.RetrieveSound () == Constants.PLAYERPREF_SOUND_ON) {
			PlayButtonClickSound ();
		}
		// Application.Quit has no effect when running inside the Unity Editor.
		Application.Quit ();
	}

	private void HandleSoundButtons ()
	{
		int sound = Constants.PLAYERPREF_SOUND_ON;
		sound = DataStorage.RetrieveSound ();
		if (sound == Constants.PLAYERPREF_SOUND_ON) {
			ButtonSound.GetComponent<Image> ().sprite = SpriteSound_On;
		} else {
			ButtonSound.GetComponent<Image> ().sprite = SpriteSound_Off;
		}

		int music = Constants.PLAYERPREF_MUSIC_ON;
		music = DataStorage.RetrieveMusic ();
		if (music == Constants.PLAYERPREF_MUSIC_ON) {
			ButtonMusic.GetComponent<Image> ().sprite = SpriteMusic_On;
			BackgroundMusic.Play ();
		} else {
			ButtonMusic.GetComponent<Image> ().sprite = SpriteMusic_Off;
			BackgroundMusic.Stop ();
		}
	}

	public void OnButtonClassicGameMode ()
	{
		// Classic mode stores 5 under "timeToShow", matching the five-second reset in
		// ClassicCountDownTimer.OnDisable; time trial stores 60.
		PlayerPrefs.SetInt ("timeToShow", 5);
		if (DataStorage.RetrieveSound () == Constants.PLAYERPREF_SOUND_ON) {
			PlayButtonClickSound ();
		}
		StartCoroutine (LoadClassicGameMode ());
	}

	IEnumerator LoadClassicGameMode ()
	{
		// The 0.2 second wait gives the click sound time to play before the scene is replaced.
		yield return new WaitForSeconds (0.2f);
		DataStorage.StoreModeDetail (Constants.PLAYERPREF_CLASSIC_MODE);
		SceneManager.LoadScene (Constants.GAME_SCENE);
	}

	public void OnButtonTimeTrialGameMode ()
	{
		PlayerPrefs.SetInt ("timeToShow", 60);
		if (DataStorage.RetrieveSound () == Constants.PLAYERPREF_SOUND_ON) {
			PlayButtonClickSound ();
		}
		StartCoroutine (LoadTimeTrailGameScene ());
	}

	IEnumerator LoadTimeTrailGameScene ()
	{
		yield return new WaitForSeconds (0.2f);
		// The stored mode string is later compared by DefineMode, DefineHighestAnswer and
		// DefineYourAnswer to choose what they show.
		DataStorage.StoreModeDetail (Constants.PLAYERPREF_TIMETRIAL_MODE);
		SceneManager.LoadScene (Constants.GAME_SCENE);
	}

	public void OnButtonInstructions ()
	{
		if (DataStorage.RetrieveSound () == Constants.PLAYERPREF_SOUND_ON) {
			PlayButtonClickSound ();
		}
		// The instructions and info views each hide the main, background and exit panels; their
		// back buttons restore the main and background panels.
		InstructionsPanel.SetActive (true);
		ExitMenuPanel.SetActive (false);
		ButtonsPanel.SetActive (false);
		BackgroundPanel.SetActive (false);
	}

	public void OnButtonInstructionsBack ()
	{
		if (DataStorage.RetrieveSound () == Constants.PLAYERPREF_SOUND_ON) {
			PlayButtonClickSound ();
		}
		InstructionsPanel.SetActive (false);
		ExitMenuPanel.SetActive (false);
		ButtonsPanel.SetActive (true);
		BackgroundPanel.SetActive (true);
	}

	private void PlayButtonClickSound ()
	{
		// Uses the AudioSource on this same GameObject; PlayOneShot lets rapid clicks overlap
		// instead of cutting each other off.
		gameObject.GetComponent<AudioSource> ().PlayOneShot (AudioButtonClick);
	}

	private void UpdateHighScore ()
	{
		// Missing high-score keys read 0, so a new player sees a best score of 0 for both modes.
		HighScoreClassic.text = "BEST SCORE CLASSIC: " + DataStorage.RetrieveClassicHighScoreAnswers ();
		HighScoreTimeTrial.text = "BEST SCORE TIME TRIAL: " + DataStorage.RetrieveTimerTrialHighScoreAnswers ().ToString ();
	}

	public void OnButtonInfo ()
	{
		if (DataStorage.RetrieveSound () == Constants.PLAYERPREF_SOUND_ON) {
			PlayButtonClickSound ();
		}
		InfoPanel.SetActive (true);
		ExitMenuPanel.SetActive (false);
		ButtonsPanel.SetActive (false);
		BackgroundPanel.SetActive (false);
	}

	public void OnButtonInfoBack ()
	{
		if (DataStorage.RetrieveSound () == Constants.PLAYERPREF_SOUND_ON) {
			PlayButtonClickSound ();
		}
		InfoPanel.SetActive (false);
		ExitMenuPanel.SetActive (false);
		ButtonsPanel.SetActive (true);
		BackgroundPanel.SetActive (true);
	}

	public void OnButtonShare ()
	{
		if (DataStorage.RetrieveSound () == Constants.PLAYERPREF_SOUND_ON) {
			PlayButtonClickSound ();
		}
		RateMe.instance.OnButton_Share ();
	}

	public void OnButtonPrivacyPolicy ()
	{
		// Unlike the other buttons, this one plays no click sound.
		RateMe.instance.PrivacyPolicy ();
	}
}
