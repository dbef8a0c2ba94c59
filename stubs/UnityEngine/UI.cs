// Stand-in for Unity's UnityEngine.UI (Text, Image, Button, the canvas renderer's alpha) and
// UnityEngine.Events (UnityAction, UnityEvent): only the members the game's scripts call.
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
	public delegate void UnityAction ();

	public class UnityEvent
	{
		internal List<UnityAction> listeners = new List<UnityAction> ();

		public void AddListener (UnityAction call)
		{
			listeners.Add (call);
		}

		public void Invoke ()
		{
			foreach (UnityAction call in listeners.ToArray ()) {
				Engine.Guard (() => call ());
			}
		}
	}
}

namespace UnityEngine.UI
{
	public class CanvasRenderer
	{
		readonly Graphic graphic;

		internal CanvasRenderer (Graphic graphic)
		{
			this.graphic = graphic;
		}

		public void SetAlpha (float alpha)
		{
			graphic.alpha = alpha;
		}
	}

	public class Graphic : MonoBehaviour
	{
		internal float alpha = 1;

		public CanvasRenderer canvasRenderer { get { return new CanvasRenderer (this); } }

		// The alpha moves to its target over the duration, through the engine's frames.
		public void CrossFadeAlpha (float alpha, float duration, bool ignoreTimeScale)
		{
			// A fade started here runs alongside any earlier one on the same graphic. In Unity, a
			// new cross-fade stops the one already running.
			StartCoroutine (Fade (alpha, duration, ignoreTimeScale));
		}

		IEnumerator Fade (float target, float duration, bool ignoreTimeScale)
		{
			float from = alpha;
			for (float t = 0; t < duration; ) {
				yield return null;
				t += ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
				alpha = from + (target - from) * System.Math.Min (t / duration, 1);
			}
			alpha = target;
		}
	}

	public class Text : Graphic
	{
		public string text;
	}

	public class Image : Graphic
	{
		public Sprite sprite;
	}

	public class Button : MonoBehaviour
	{
		public class ButtonClickedEvent : UnityEvent
		{
		}

		public ButtonClickedEvent onClick = new ButtonClickedEvent ();

		internal override void Copied ()
		{
			base.Copied ();
			ButtonClickedEvent copy = new ButtonClickedEvent ();
			copy.listeners.AddRange (onClick.listeners);
			onClick = copy;
		}
	}
}
