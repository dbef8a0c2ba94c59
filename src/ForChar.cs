/*
 * Swaps the character's Image between the normal, happy and sad sprites. Each reaction shows for
 * 0.7 seconds before Invoke restores the normal face.
 */
using UnityEngine;

public class ForChar : MonoBehaviour
{
	public Sprite sad;
	public Sprite happy;
	public Sprite normal;

	/// <summary>
	/// Set in Start after the face is reset; the game-scene answer handlers call the reactions
	/// through it.
	/// </summary>
	public static ForChar instance;

	// Use this for initialization
	void Start ()
	{
		NormalCharacter ();
		instance = this;
	}

	public void WhenSad ()
	{
		GetComponent<UnityEngine.UI.Image> ().sprite = sad;
		Invoke ("NormalCharacter", 0.7f);
	}

	public void WhenHappy ()
	{
		GetComponent<UnityEngine.UI.Image> ().sprite = happy;
		Invoke ("NormalCharacter", 0.7f);
	}

	public void NormalCharacter ()
	{
		GetComponent<UnityEngine.UI.Image> ().sprite = normal;
	}
}
