/*
 * Picks the mode badge sprite: only the exact classic mode string shows the classic sprite, and
 * everything else shows the time-trial one.
 */
using UnityEngine;
using UnityEngine.UI;

public class DefineMode : MonoBehaviour
{
	public Sprite timeTrialSprite;
	public Sprite classicSprite;

	void Start ()
	{
		if (DataStorage.RetrieveModeDetail ().Equals (Constants.PLAYERPREF_CLASSIC_MODE)) {
			GetComponent<Image> ().sprite = classicSprite;
		} else {
			GetComponent<Image> ().sprite = timeTrialSprite;
		}
	}
}
