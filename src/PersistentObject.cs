/*
 * Marks the first instance to survive scene loads; later instances return early and are left as
 * they are.
 */
using UnityEngine;

public class PersistentObject : MonoBehaviour 
{
	static bool isCreated;

	void Awake ()
	{
		if (isCreated)
			return;
		
		isCreated = true;
		DontDestroyOnLoad (gameObject);
	}
}
