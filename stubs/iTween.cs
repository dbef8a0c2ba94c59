// Stand-in for the iTween tweening library: MoveTo and ShakeScale do their work over the given time,
// through the engine's frames, as a component on the target that removes itself when done. A new
// shake on an object replaces the one running there and keeps its starting scale.
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	bool shake;
	Vector3 from, amount;
	float time, elapsed, swing = 1;

	public static void MoveTo (GameObject target, Vector3 position, float time)
	{
		iTween tween = target.AddComponent<iTween> ();
		tween.from = target.transform.position;
		tween.amount = position - tween.from;
		tween.time = time;
	}

	public static void ShakeScale (GameObject target, Vector3 amount, float time)
	{
		Vector3 from = target.transform.localScale;
		foreach (iTween running in target.components.OfType<iTween> ().ToList ()) {
			if (running.shake) {
				from = running.from;
				Destroy (running);
			}
		}
		iTween tween = target.AddComponent<iTween> ();
		tween.shake = true;
		tween.from = from;
		tween.amount = amount;
		tween.time = time;
	}

	void Update ()
	{
		elapsed += Time.deltaTime;
		float done = elapsed >= time ? 1 : elapsed / time;
		if (shake) {
			// The scale swings about its start, less as time runs out, and ends where it began.
			swing = -swing;
			transform.localScale = from + amount * (swing * (1 - done));
		} else {
			transform.position = from + amount * done;
		}
		if (done >= 1) {
			Destroy (this);
		}
	}
}
