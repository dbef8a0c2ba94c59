using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Per-question classic timer. It counts down once per QUESTION_ANIMATION_SPEED seconds;
/// ButtonHandlerGameScene restarts it by toggling it inactive and active.
/// </summary>
public class ClassicCountDownTimer : MonoBehaviour
{
	public int seconds;
	public ButtonHandlerGameScene buttonHandlerGameScene;
	public Animator anim;

	void OnEnable ()
	{
		StartCoroutine (StartCountDown ());
		// The label starts at "5", matching the value OnDisable restores to seconds.
		GetComponent<Text> ().text = "5";
	}

	IEnumerator StartCountDown ()
	{
		iTween.ShakeScale (gameObject, new Vector3(0.5f, 0.5f, 0f), 0.5f);
		yield return new WaitForSeconds (Constants.QUESTION_ANIMATION_SPEED);
		seconds--;
		GetComponent<Text> ().text = seconds.ToString ();

		// At zero with no answer chosen, a chance is lost. Otherwise the coroutine ticks again,
		// and keeps ticking past zero once an answer was selected.
		if (seconds <= 0 && GameManager.Instance.IsAnswerSelected == false) {
			TimeUp ();
		} else {
			StartCoroutine (StartCountDown ());
		}
	}

	//Lose a chances if the time is up.
	private void TimeUp ()
	{
		GameObject.Find ("ChancesText").GetComponent<Text> ().text = "Chance : " + GameManager.Instance.TurnCounter;
		// WrongAnswer may already load the game over scene when chances reach zero. The check
		// below repeats that case.
		buttonHandlerGameScene.WrongAnswer ();
		buttonHandlerGameScene.LoadNextQuestion ();
		ButtonHandlerGameScene.instance.ResetClassicGameModeTimer ();
		if (GameManager.Instance.TurnCounter <= 0) {
			LoadGameOverScene ();
		}
	}

	private void LoadGameOverScene ()
	{
		//Save classic current game score
		DataStorage.StoreClassicCurrentGameAnswers (GameManager.Instance.CorrectAnswers);
		
		//Check if it is the highest score
		if (GameManager.Instance.CorrectAnswers > DataStorage.RetrieveClassicHighScoreAnswers ()) {
			DataStorage.StoreClassicHighScoreAnswers (GameManager.Instance.CorrectAnswers);
		}
		SceneManager.LoadScene (Constants.GAME_OVER_SCENE);
	}

	void OnDisable ()
	{
		// Resets for the next enable. A value set in the Inspector only counts for the first run.
		seconds = 5;
	}

	//To play the animation of the question during the timeout.
	public void RunQuestionAnimationClassicCountDownTimer ()
	{
		if (GameManager.Instance.IsAnimationInMotion == false) {
			GameManager.Instance.IsAnimationInMotion = true;
			//Get Gameobject and call the animation trigger for outgoing
			anim = GameObject.FindGameObjectWithTag (Constants.TAG_QUESTION_TEXT).GetComponent<Animator> ();
			anim.SetTrigger (Constants.TRIGGER_QUESTION);
		}
	}
}
