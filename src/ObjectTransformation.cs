/*
 * Adjusts this object's local scale once at start to fit the screen's aspect ratio, and does
 * nothing when the ratio is within 0.1 of 16:9. Otherwise the nearest ratio index from Utility
 * selects a fixed offset. That offset is applied to y when isLandscape is set and to x otherwise.
 */
using UnityEngine;

public class ObjectTransformation : MonoBehaviour 
{
	/// <summary>
	/// Set per object; it chooses which axis is adjusted, independent of the actual screen
	/// orientation.
	/// </summary>
	public bool isLandscape;

	void Start () 
	{
		if(Utility.IsSameAsDesignAspectRatio())
		{
			return;
		}

		int aspectRatio = Utility.CalculateAspectRatioIndex();

		switch (aspectRatio) 
		{
		case 0:
			Apply3To2Transformation ();
			break;
		// Reached only for ratios more than 0.1 from 16:9 that are still nearest to 1.78, such as
		// 2.0.
		case 1:
			Apply16To9Transformation ();
			break;
		case 2:
			Apply5To3Transformation ();
			break;
		case 3:
			Apply8To5Transformation ();
			break;
		case 4:
			Apply4To3Transformation ();
			break;
		}
	}

	void Apply3To2Transformation()
	{
		if (isLandscape) 
		{
			// Offsets are added to the existing scale rather than replacing it; Start runs once
			// per object.
			Vector3 localScale = transform.localScale;
			localScale.y -= 0.085f;
			transform.localScale = localScale;
		} 
		else 
		{
			Vector3 localScale = transform.localScale;
			localScale.x += 0.085f;
			transform.localScale = localScale;
		}
	}

	void Apply16To9Transformation()
	{
		if (isLandscape) 
		{
			Vector3 localScale = transform.localScale;
			localScale.y += 0.225f;
			transform.localScale = localScale;
		} 
		else 
		{
			Vector3 localScale = transform.localScale;
			localScale.x += 0.225f;
			transform.localScale = localScale;
		}
	}

	void Apply5To3Transformation()
	{
		if (isLandscape) 
		{
			Vector3 localScale = transform.localScale;
			localScale.y += 0.19f;
			transform.localScale = localScale;
		} 
		else 
		{
			Vector3 localScale = transform.localScale;
			localScale.x += 0.19f;
			transform.localScale = localScale;
		}
	}

	void Apply8To5Transformation()
	{
		if (isLandscape) 
		{
			Vector3 localScale = transform.localScale;
			localScale.y -= 0.034f;
			transform.localScale = localScale;
		} 
		else 
		{
			Vector3 localScale = transform.localScale;
			localScale.x += 0.135f;
			transform.localScale = localScale;
		}
	}
		
	void Apply4To3Transformation()
	{
		if (isLandscape) 
		{
			Vector3 localScale = transform.localScale;
			localScale.y -= 0.135f;
			transform.localScale = localScale;
		} 
		else 
		{
			Vector3 localScale = transform.localScale;
			localScale.x += 0.135f;
			transform.localScale = localScale;
		}
	}
}
