/*
 * Runs a timed splash sequence, then its button shows an interstitial and loads scene 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SimpleHideSplash : MonoBehaviour
{
	public float stayAlive;
	public Image overlay;
	public GameObject loading;
	public GameObject startButton;

	void Start ()
	{
		// The overlay starts transparent so that the later CrossFadeAlpha fades it in.
		overlay.canvasRenderer.SetAlpha (0.0f);
		StartCoroutine (HideMe ());
	}

	/// <summary>
	/// Timeline from Start: the overlay fades to opaque between 2.5 s and 3 s, the loading object
	/// appears at 3 s, and at 6 s it hides and the start button shows.
	/// </summary>
	IEnumerator HideMe ()
	{
		yield return new WaitForSeconds (2.5f);
		overlay.CrossFadeAlpha (1.0f, 0.5f, false);
		yield return new WaitForSeconds (0.5f);
		loading.SetActive (true);
		yield return new WaitForSeconds (3f);
		loading.SetActive (false);
		startButton.SetActive (true);
	}

	public void OnButtonStart ()
	{
		AdvertisementsManager.instance.ShowSplashInterstitial ();
		SceneManager.LoadScene (1);
	}
}
