/*
 * Shows the stored best score for the mode last chosen. Any mode other than time trial, including
 * an unset mode, shows the classic score.
 */
using UnityEngine;
using UnityEngine.UI;

public class DefineHighestAnswer : MonoBehaviour
{

	void Start ()
	{
		string result = string.Empty;
		if (DataStorage.RetrieveModeDetail ().Equals (Constants.PLAYERPREF_TIMETRIAL_MODE)) {
			result = DataStorage.RetrieveTimerTrialHighScoreAnswers ().ToString ();
		} else {
			result = DataStorage.RetrieveClassicHighScoreAnswers ().ToString ();
		}
		GetComponent<Text> ().text = result;
	}
}
