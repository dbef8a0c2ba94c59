/*
 * On start, stops the screen from sleeping and passes the game name and description to a static
 * Java method, setNotification.
 */
using UnityEngine;

public class LocalNotification : MonoBehaviour
{

	public string gameName;
	public string descriptionText;
	int i;

	// Use this for initialization
	void Start ()
	{
		Screen.sleepTimeout = (int)SleepTimeout.NeverSleep;

		AndroidJavaObject Work = new AndroidJavaObject ("com.myawesomenotifications.AlarmReceiver");
		Work.CallStatic ("setNotification", new object[] { gameName,descriptionText });
	}
}
