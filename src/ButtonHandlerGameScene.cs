/*
 * Drives the in-game answer flow. The two answer handlers compare GameManager's QuestionResult
 * with DisplayedResult and then score or penalise. LoadNextQuestion then plays the outgoing
 * animations, schedules the old question and buttons for removal, spawns a fresh button panel and
 * asks GameController for the next question. Shared state lives in the GameManager singleton and
 * in the static instance set in Start, through which spawned buttons reach this handler. In
 * classic mode a wrong answer costs one chance, and reaching zero saves the score and loads the
 * game-over scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ButtonHandlerGameScene : MonoBehaviour
{
	public GameObject ButtonsPanel;
	public GameObject ButtonCorrect;
	public GameObject ButtonWrong;
	public GameObject QuestionText;
	public GameObject ConfirmationPanel;
	public Animator anim;
	public GameObject ClassicGameModeTimer;
	public Text ChancesText;

	/// <summary>
	/// Set in Start; ButtonsSpawn reaches the answer handlers through it, so buttons need this
	/// object's Start to have run.
	/// </summary>
	public static ButtonHandlerGameScene instance;
	public bool isClickable;

	// Use this for initialization
	void Start ()
	{
		instance = this;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			OnButtonMenu ();
		}
	}

	public void OnButtonCorrect ()
	{
		// Presses are ignored while the question animation is marked in motion, or before the
		// first touch has dismissed the intro overlay.
		if (GameManager.Instance.IsAnimationInMotion == false && GameManager.Instance.IsFirstTouch == false) {
			GameController.instance.PlayButtonClickSound ();
			RunAnimationOnButtonClick ();
			// Marks the question answered, so a running classic countdown does not also count it
			// as a timeout.
			GameManager.Instance.IsAnswerSelected = true;
			// This button is right when the displayed result equals the real one. In time trial a
			// wrong press only shows the sad face and costs no chance.
			if (GameManager.Instance.QuestionResult == GameManager.Instance.DisplayedResult) {
				ResetClassicGameModeTimer ();
				GameManager.Instance.CorrectAnswers++;
				ForChar.instance.WhenHappy ();
			} else if(GameManager.Instance.IsClassicMode) {
				WrongAnswer ();
				ResetClassicGameModeTimer ();
			}else if(!GameManager.Instance.IsClassicMode) {
				ForChar.instance.WhenSad ();
			}
			LoadNextQuestion ();
		}
	}

	public void OnButtonWrong ()
	{
		if (GameManager.Instance.IsAnimationInMotion == false && GameManager.Instance.IsFirstTouch == false) {
			GameController.instance.PlayButtonClickSound ();
			RunAnimationOnButtonClick ();
			GameManager.Instance.IsAnswerSelected = true;
			// Mirror of OnButtonCorrect: this press is right when the displayed result differs
			// from the real one, e.g. 3+4 shown as 8.
			if (GameManager.Instance.QuestionResult != GameManager.Instance.DisplayedResult) {
				ResetClassicGameModeTimer ();
				GameManager.Instance.CorrectAnswers++;
				ForChar.instance.WhenHappy ();
			} else if(GameManager.Instance.IsClassicMode) {
				WrongAnswer ();
				ResetClassicGameModeTimer ();
			}else if(!GameManager.Instance.IsClassicMode) {
				ForChar.instance.WhenSad ();
			}
			LoadNextQuestion ();
		}
	}

	public void WrongAnswer ()
	{
		// Example: with one chance left, TurnCounter drops to 0, the label reads "Chance : 0" and
		// the game-over scene loads.
		GameManager.Instance.TurnCounter--;
		ChancesText.text = "Chance : " + GameManager.Instance.TurnCounter;
		ForChar.instance.WhenSad ();

		if (GameManager.Instance.TurnCounter <= 0) {
			LoadGameOverScene ();
		}
	}

	public void LoadGameOverScene ()
	{
		//Save classic current game score
		DataStorage.StoreClassicCurrentGameAnswers (GameManager.Instance.CorrectAnswers);

		//Check if it is the highest score
		if (GameManager.Instance.CorrectAnswers > DataStorage.RetrieveClassicHighScoreAnswers ()) {
			DataStorage.StoreClassicHighScoreAnswers (GameManager.Instance.CorrectAnswers);
		}
		SceneManager.LoadScene (Constants.GAME_OVER_SCENE);
	}

	public void LoadNextQuestion ()
	{
		RunAnimationOnButtonClick ();
		// Removal waits one second so the outgoing animations triggered above can play before the
		// objects vanish.
		Invoke ("DestroyQuestionText", 1f);
		Instantiate (ButtonsPanel);
		if (GameManager.Instance.IsClassicMode) {
			ClassicGameModeTimer.SetActive (true);
		}
		// Looked up by the scene object name "Game Manager"; renaming that object breaks question
		// loading.
		GameObject.Find ("Game Manager").GetComponent<GameController> ().AskQuestion ();
		isClickable = true;
	}

	//To restart the timer again
	public void ResetClassicGameModeTimer ()
	{
		if (GameManager.Instance.IsClassicMode) {
			// Turning the timer off and on fires OnDisable then OnEnable on its components, which
			// restarts any countdown they begin in OnEnable.
			ClassicGameModeTimer.SetActive (false);
			ClassicGameModeTimer.SetActive (true);
		}
	}

	//Show exit mode select menu confirmation
	public void OnButtonMenu ()
	{
		GameController.instance.PlayButtonClickSound ();
		ConfirmationPanel.SetActive (true);
	}

	public void OnButtonNoClicked ()
	{
		GameController.instance.PlayButtonClickSound ();
		ConfirmationPanel.SetActive (false);
	}

	public void OnButtonYesClicked ()
	{
		if (DataStorage.RetrieveSound () == Constants.PLAYERPREF_SOUND_ON) {
			GameController.instance.PlayButtonClickSound ();
		}
		PlayerPrefs.SetInt ("ResetCounter", 0);
		// Restores normal time flow before leaving, in case this scene left a scale other than 1.
		Time.timeScale = 1.0f;
		SceneManager.LoadScene (Constants.MODE_SELECT_SCENE);
	}

	private void DestroyQuestionText ()
	{
		Destroy (GameObject.FindGameObjectWithTag (Constants.TAG_QUESTION));
		Destroy (GameObject.FindGameObjectWithTag ("Buttons"));
	}

	private void RunAnimationOnButtonClick ()
	{
		if (GameManager.Instance.IsAnimationInMotion == false) {
			
			//Get Gameobject and call the animation trigger for outgoing
			anim = GameObject.FindGameObjectWithTag ("QuestionText").GetComponent<Animator> ();
			anim.SetTrigger (Constants.TRIGGER_QUESTION);
			anim = GameObject.FindGameObjectWithTag ("ButtonsAnimation").GetComponent<Animator> ();
			anim.SetTrigger (Constants.TRIGGER_OUT_BUTTONS);
		}
	}

	public void RunButtonIntroAnimation ()
	{
		// Turning the panel off and on makes its Animator replay from the entry state.
		ButtonsPanel.SetActive (false);
		ButtonsPanel.SetActive (true);
	}

	private void EnableButtonClick ()
	{
		isClickable = true;
	}
}
