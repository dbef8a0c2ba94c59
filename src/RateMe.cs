/*
 * Opens store pages and a share sheet for the app. It builds links from the application identifier
 * for Google Play or the Amazon store, whichever is selected in Store. Share builds an Android
 * ACTION_SEND intent through the Java bridge, with the product name as subject and the store link
 * as text. It starts that intent from Unity's current activity.
 */
using UnityEngine;

public class RateMe : MonoBehaviour {

	public enum SelectStore { Google_Play, Amazon_Store, App_Store }

	private string bundleIdentifier, emailSubject, channelName;


	public static RateMe instance;

	public SelectStore Store = SelectStore.Google_Play;

	public string privacyPolicy;

	void Awake (){
		instance = this;
	}

	// Use this for initialization
	void Start () {
		// The identifier and company name are cached here and used by each button handler.
		bundleIdentifier = Application.identifier;
		channelName      = Application.companyName;
	}
	
	public void OnButton_Rate(){
		if (Store == SelectStore.Google_Play) {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=" + bundleIdentifier);
		} else if (Store == SelectStore.Amazon_Store) {
			Application.OpenURL ("http://www.amazon.com/gp/mas/dl/android?p=" + bundleIdentifier);
		}

	}

	public void OnButton_MoreApps(){


		// Spaces become "+" for the developer query, and the cached name itself is overwritten, so
		// later calls find no spaces left.
		channelName=channelName.Replace (" ", "+");

		if (Store == SelectStore.Google_Play) {
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=" + channelName);
		} else if (Store == SelectStore.Amazon_Store) {
			Application.OpenURL ("http://www.amazon.com/gp/mas/dl/android?p=" + bundleIdentifier + "&showAll=1");	
		}
	}

	public void OnButton_Share(){
		string nameTitle  = Application.productName;
		string shareTitle = string.Empty;

		if (Store == SelectStore.Google_Play) {
			shareTitle = "https://play.google.com/store/apps/details?id=" + bundleIdentifier;
		} else if (Store == SelectStore.Amazon_Store) {
			shareTitle = "http://www.amazon.com/gp/mas/dl/android?p=" + bundleIdentifier;	
		}

		// setAction, setType and putExtra return the intent, hence Call<AndroidJavaObject>; these
		// calls need the Android Java bridge.
		AndroidJavaClass intentClass  = new AndroidJavaClass ("android.content.Intent");
		AndroidJavaObject intentObject= new AndroidJavaObject("android.content.Intent");
		intentObject.Call<AndroidJavaObject> ("setAction", intentClass.GetStatic<string> ("ACTION_SEND"));
		intentObject.Call<AndroidJavaObject> ("setType", "text/plain");
		intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_SUBJECT"), nameTitle);
		intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_TEXT"), shareTitle);
		AndroidJavaClass unity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject> ("currentActivity");
		currentActivity.Call ("startActivity", intentObject);
	}

	public void PrivacyPolicy (){
		Application.OpenURL (privacyPolicy);
	}
}
