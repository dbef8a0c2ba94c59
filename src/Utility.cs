using UnityEngine;
using System;

public class Utility : MonoBehaviour
{

	void Awake ()
	{
		// Keeps the screen awake during timed play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	/// <summary>
	/// Calculates the index of the closest aspect ration that the game has been designed for.
	/// </summary>
	/// <returns>The aspect ratio index.</returns>
	public static int CalculateAspectRatioIndex()
	{
		double currentAspectRatio = 0.0;

		if (IsLandscape ()) 
		{
			// The ratio is always long side over short side, rounded to two decimals; for example,
			// 1920x1080 gives 1.78.
			currentAspectRatio = Math.Round ((Screen.width * 1.0f) / Screen.height, 2);
		} 
		else 
		{
			currentAspectRatio = Math.Round ((Screen.height * 1.0f) / Screen.width, 2);
		}

		// Despite the name, the list is not sorted. Its order defines the indexes that
		// LoadBackground and ObjectTransformation switch on: 3:2, 16:9, 5.12:3, 8:5, 4:3.
		double[] availableAspectRationSortedByAscending = {Math.Round((3.0000/2.0000), 2), 
			Math.Round((16.0000/9.000), 2), 
			Math.Round((5.1200/3.0000), 2), 
			Math.Round((8.0000/5.000), 2), 
			Math.Round((4.0000/3.0000), 2)
		};

		double closestAspectRationMatch = availableAspectRationSortedByAscending [0];
		float minDiff = Mathf.Abs ((float)currentAspectRatio - (float)closestAspectRationMatch);

		int aspectRatioIndex = 0;

		for (int index = 1; index < availableAspectRationSortedByAscending.Length; index++)
		{
			double tempRatioDifference = Mathf.Abs ((float)availableAspectRationSortedByAscending [index] - (float)currentAspectRatio);
			// On an exact tie the earlier entry is kept.
			if (tempRatioDifference < minDiff) 
			{
				minDiff = (float)tempRatioDifference;
				closestAspectRationMatch = availableAspectRationSortedByAscending [index];
				aspectRatioIndex = index;
			}
		}
		return aspectRatioIndex;
	}

	/// <summary>
	/// Check if this is same as the design aspect ratio, the tolerance factor has been set to 0.1 and depending on 
	/// number of ratios that we provide the tolerance should be set appropriately if we want flawless layout.
	/// </summary>
	/// <returns><c>true</c> if this instance is same aspect ratio as the design aspect ratio; otherwise, <c>false</c>.</returns>
	public static bool IsSameAsDesignAspectRatio()
	{
		double currentAspectRatio = 0.0;
		// 16:9. The current ratio is rounded but this one is not, e.g. 1.78 gives a difference of
		// about 0.002.
		double designAspectRatio = 1.7777777777777777;
		double tolerance = 0.1;

		if (IsLandscape ()) 
		{
			currentAspectRatio = Math.Round ((Screen.width * 1.0f) / Screen.height, 2);
		} 
		else 
		{
			currentAspectRatio = Math.Round ((Screen.height * 1.0f) / Screen.width, 2);
		}

		double diff = Math.Abs (currentAspectRatio - designAspectRatio);

		if (diff > tolerance) 
		{
			return false;
		}

		return true;
	}

	/// <summary>
	/// Determines whether the game is in landscape mode based on the current screen resolution.
	/// </summary>
	/// <returns><c>true</c> if is landscape; otherwise, <c>false</c>.</returns>
	public static bool IsLandscape()
	{
		// A square screen counts as portrait.
		if(Screen.width > Screen.height)
		{
			return true;
		}
		return false;
	}


	/// <summary>
	/// Returns true if this is in landscape mode. Instead of relying on rotated property, this relies on orientation
	/// because sometimes devices does not rotate properly if user has disabled auto rotation, so best to rely
	/// on current Orientation, hence this helper method.
	/// </summary>
	/// <returns><c>true</c>, if is landscape by orientation was ised, <c>false</c> otherwise.</returns>
	public static bool IsLandscapeByOrientation()
	{
		if(Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight)
		{
			return true;
		}
		return false;
	}
}
