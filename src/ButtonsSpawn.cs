/*
 * Wires a spawned answer button to ButtonHandlerGameScene by matching its GameObject name. It then
 * places the button in the left or right slot, with even odds for each.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class ButtonsSpawn : MonoBehaviour
{
	Button button;
	bool isChangePosition;

	/// <summary>
	/// Anchors are fractions of the parent rect: the left slot spans x 0.2–0.4, the right slot x
	/// 0.6–0.8, and both span height 0.25–0.35.
	/// </summary>
	Vector2 positionCorrectAnchorMin = new Vector2 (0.2f, 0.25f);
	Vector2 positionCorrectAnchorMax = new Vector2 (0.4f, 0.35f);
	Vector2 positionWrongAnchorMin = new Vector2 (0.6f, 0.25f);
	Vector2 positionWrongAnchorMax = new Vector2 (0.8f, 0.35f);

	// Use this for initialization
	void Awake ()
	{
		button = gameObject.GetComponent<Button> ();
		if (button.name == "ButtonCorrect") {
			button.onClick.AddListener (() => {
				OnButtonCorrect ();});
		}
		if (button.name == "ButtonWrong") {
			button.onClick.AddListener (() => {
				OnButtonWrong ();});
		}

		// Random.Range with int bounds excludes the maximum, so it returns 0 or 1 with even odds.
		isChangePosition = UnityEngine.Random.Range (0, 2) == 0 ? true : false;
		if (isChangePosition) {
			gameObject.GetComponent<RectTransform> ().anchorMax = positionCorrectAnchorMax;
			gameObject.GetComponent<RectTransform> ().anchorMin = positionCorrectAnchorMin;
		} else {
			gameObject.GetComponent<RectTransform> ().anchorMax = positionWrongAnchorMax;
			gameObject.GetComponent<RectTransform> ().anchorMin = positionWrongAnchorMin;
		}
	}

	private void OnButtonCorrect ()
	{
		ButtonHandlerGameScene.instance.OnButtonCorrect ();
	}

	private void OnButtonWrong ()
	{
		ButtonHandlerGameScene.instance.OnButtonWrong ();
	}
}
