/*
 * Game-over screen controls for going home or retrying. Start enables the audio source only when
 * the stored music setting is 1. Escape calls the home handler. Both handlers play a click when
 * the stored sound setting is 1. They share the "ResetCounter" preference, which the home button
 * clears and PlayAgain uses to pace restart interstitials.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ButtonHandlerGameOver : MonoBehaviour
{
    public AudioSource audioSource;
    public AudioClip click;

    void Start()
    {
        if (DataStorage.RetrieveMusic() == 1)
        {
            audioSource.enabled = true;
        }
        else
        {
            audioSource.enabled = false;
        }
    }
    // Update is called once per frame

    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
              OnHomeButtonClicked();   

        }
       

    }

    //Go to ModeSelectScene
    public void OnHomeButtonClicked()
    {
        if (DataStorage.RetrieveSound() == 1)
        {
            audioSource.PlayOneShot(click);
        }

        // Leaving to mode select clears the retry count, so the next session's retries start again
        // from zero.
        PlayerPrefs.SetInt("ResetCounter", 0);
        SceneManager.LoadScene("ModeSelect");
    }

    //Retry
    public void PlayAgain()
    {
        if (DataStorage.RetrieveSound() == 1)
        {
            audioSource.PlayOneShot(click);
        }

        // A missing key is seeded with 0 so the read below starts from a known value.
        if (!PlayerPrefs.HasKey("ResetCounter"))
        {
            PlayerPrefs.SetInt("ResetCounter", 0);
        }

        int temp;
        temp = PlayerPrefs.GetInt("ResetCounter");
        temp++;
        // The counter goes 0→1 (stored), then 1→2, which shows the interstitial and stores 0, so
        // every second consecutive retry triggers it.
        if(temp==2)
        {
            Debug.Log(temp);
            AdvertisementsManager.instance.ShowGameRestartInterstitial();   
            PlayerPrefs.SetInt("ResetCounter", 0);
        }
        else
        {
            PlayerPrefs.SetInt("ResetCounter", temp);
        }

        SceneManager.LoadScene("NewGameScene");
    }
}
