/*
 * Picks a background sprite and scale for the nearest supported aspect ratio when the object
 * awakes, using the index from Utility.CalculateAspectRatioIndex to select both.
 */
using UnityEngine;

public class LoadBackground : MonoBehaviour 
{
	public Sprite[] backgrounds;

	private SpriteRenderer spriteRenderComp;

	void Awake () 
	{
		spriteRenderComp = GetComponent<SpriteRenderer> ();

		// Without a SpriteRenderer nothing is changed.
		if (spriteRenderComp) 
		{
			ChooseBackground ();
		}
	}
	void ChooseBackground()
	{
		Vector3 localScale = transform.localScale;

		int aspectRatio = Utility.CalculateAspectRatioIndex ();

		switch (aspectRatio) 
		{
		case 0:
			spriteRenderComp.sprite = backgrounds [0];
			localScale.x = 2.0f;
			localScale.y = 1.7f;
			break;
		// Index 1 keeps the current scale and only swaps the sprite.
		case 1:
			spriteRenderComp.sprite = backgrounds [1];
			break;
		case 2:
			spriteRenderComp.sprite = backgrounds [2];
			localScale.x = 1.88f;
			localScale.y = 1.8f;
			break;
		case 3:
			spriteRenderComp.sprite = backgrounds [3];
			localScale.x = 1.5f;
			localScale.y = 1.35f;
			break;
		case 4:
			spriteRenderComp.sprite = backgrounds [4];
			localScale.x = 0.94f;
			localScale.y = 0.71f;
			break;
		}
		transform.localScale = localScale;
	}
}
