/*
 * Randomises a correct/wrong button pair when it starts. One coin flip decides which button gets
 * the red sprite and which gets the green. A second flip decides which button takes the left slot,
 * so neither colour nor side is tied to either button.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeButtonStatus : MonoBehaviour
{
	public GameObject ButtonCorrect;
	public GameObject ButtonWrong;

	public Sprite SpriteRedCorrectButton;
	public Sprite SpriteRedWrongButton;
	public Sprite SpriteGreenCorrectButton;
	public Sprite SpriteGreenWrongButton;

	void Start ()
	{
		ChangeButtonsColor ();
		ChangeButtonPosition ();
	}

	private void ChangeButtonsColor ()
	{
		// The colours always differ: one button is red and the other green, never both the same.
		bool isChanged = UnityEngine.Random.Range (0, 2) == 0 ? true : false;
		if (isChanged) {
			ButtonCorrect.GetComponent<Image> ().sprite = SpriteRedCorrectButton;
			ButtonWrong.GetComponent<Image> ().sprite = SpriteGreenWrongButton;
		} else {
			ButtonCorrect.GetComponent<Image> ().sprite = SpriteGreenCorrectButton;
			ButtonWrong.GetComponent<Image> ().sprite = SpriteRedWrongButton;
		}
	}

	private void ChangeButtonPosition ()
	{
		bool isChanged = UnityEngine.Random.Range (0, 2) == 0 ? true : false;
		if (isChanged) {
			// The anchor values come from Constants; setting both buttons in each branch keeps
			// them in opposite slots.
			ButtonCorrect.GetComponent<RectTransform> ().anchorMax = Constants.POSITION_CORRECT_ANCHOR_MAX;
			ButtonCorrect.GetComponent<RectTransform> ().anchorMin = Constants.POSITION_CORRECT_ANCHOR_MIN;
			ButtonWrong.GetComponent<RectTransform> ().anchorMax = Constants.POSITION_WRONG_ANCHOR_MAX;
			ButtonWrong.GetComponent<RectTransform> ().anchorMin = Constants.POSITION_WRONG_ANCHOR_MIN;
		} else {
			ButtonCorrect.GetComponent<RectTransform> ().anchorMax = Constants.POSITION_WRONG_ANCHOR_MAX;
			ButtonCorrect.GetComponent<RectTransform> ().anchorMin = Constants.POSITION_WRONG_ANCHOR_MIN;
			ButtonWrong.GetComponent<RectTransform> ().anchorMax = Constants.POSITION_CORRECT_ANCHOR_MAX;
			ButtonWrong.GetComponent<RectTransform> ().anchorMin = Constants.POSITION_CORRECT_ANCHOR_MIN;
		}
	}
}
