using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


/// <summary>
/// Single overall time trial countdown, ticking once per second. At zero it saves scores and loads
/// the game over scene.
/// </summary>
public class CountDownTimer : MonoBehaviour
{
	public int seconds;

	void OnEnable ()
	{
		StartCoroutine (StartCountDown ());
	}

	IEnumerator StartCountDown ()
	{
		yield return new WaitForSeconds (1);
		seconds--;
		// Both branches set the same text.
		if (seconds < 10) {
			GetComponent<Text> ().text = "" + seconds;
		} else {
			GetComponent<Text> ().text = "" + seconds;
		}

		if (seconds <= 0) {
			LoadGameOverScene ();
		} else {
			StartCoroutine (StartCountDown ());
		}
	}

	//Load the result scene when the timer is 0.
	private void LoadGameOverScene ()
	{
		//Save current game Answers
		PlayerPrefs.SetInt ("currentTimeTrial", GameManager.Instance.CorrectAnswers);
		
		//Update if its the highest answers
		if (GameManager.Instance.CorrectAnswers > PlayerPrefs.GetInt ("TimerTrialHighScoreAnswers")) {
			PlayerPrefs.SetInt ("TimerTrialHighScoreAnswers", GameManager.Instance.CorrectAnswers);
		}
		
		//Save current game Answers
		DataStorage.StoreTimerTrialCurrentGameAnswers (GameManager.Instance.CorrectAnswers);
		
		//Check if it is the highest score
		if (GameManager.Instance.CorrectAnswers > DataStorage.RetrieveTimerTrialHighScoreAnswers ()) {
			DataStorage.StoreTimerTrialHighScoreAnswers (GameManager.Instance.CorrectAnswers);
		}

		SceneManager.LoadScene (Constants.GAME_OVER_SCENE);
	}
}
