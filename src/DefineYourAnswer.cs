/*
 * Shows the score of the game just finished, chosen by the stored mode. For time trial it reads
 * the "currentTimeTrial" key, which CountDownTimer writes when time runs out.
 */
using UnityEngine;
using UnityEngine.UI;

public class DefineYourAnswer : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		string result = string.Empty;
		if (DataStorage.RetrieveModeDetail ().Equals (Constants.PLAYERPREF_TIMETRIAL_MODE)) {
			result = DataStorage.RetrieveTimerTrialCurrentGameAnswers ().ToString ();

			result = PlayerPrefs.GetInt ("currentTimeTrial").ToString ();
		} else {
			result = DataStorage.RetrieveClassicCurrentGameAnswers ().ToString ();
		}
		GetComponent<Text> ().text = result;
	}
}
