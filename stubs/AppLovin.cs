// Stand-in for the AppLovin ad SDK: nothing is fetched. It keeps whether an interstitial was
// preloaded; showing one is a device event and uses it up. Starting the SDK starts with none.
public static class AppLovin
{
	static bool preloaded;
	static string listener;

	public static void InitializeSdk ()
	{
		preloaded = false;
	}

	public static void LoadRewardedInterstitial ()
	{
	}

	public static void SetUnityAdListener (string gameObjectName)
	{
		listener = gameObjectName;
	}

	public static bool HasPreloadedInterstitial ()
	{
		return preloaded;
	}

	public static void PreloadInterstitial ()
	{
		preloaded = true;
	}

	public static void ShowInterstitial (string placement)
	{
		UnityEngine.Engine.Event ("ad: AppLovin interstitial " + placement + " shown to " + listener);
		preloaded = false;
	}
}
