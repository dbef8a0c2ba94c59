// Stand-in for Unity's AudioSource, AudioClip, Sprite, SpriteRenderer, Animator, Canvas, Camera and
// TextMesh. Sprites and clips are named blank placeholders; what is heard is a device event.
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool playOnAwake = true;

		public bool isPlaying { get; private set; }

		// A disabled source plays nothing.
		public void Play ()
		{
			if (!isPlaying && clip != null && enabled && gameObject.activeInHierarchy) {
				isPlaying = true;
				Engine.Event ("music: " + clip.name + " starts");
			}
		}

		public void Stop ()
		{
			if (isPlaying) {
				isPlaying = false;
				Engine.Event ("music: " + clip.name + " stops");
			}
		}

		public void PlayOneShot (AudioClip sound)
		{
			if (enabled && gameObject.activeInHierarchy) {
				Engine.Event ("sound: " + sound.name);
			}
		}

		void OnEnable ()
		{
			if (playOnAwake) {
				Play ();
			}
		}

		void OnDisable ()
		{
			Stop ();
		}

		internal override void Copied ()
		{
			base.Copied ();
			isPlaying = false;
		}
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	// Nothing animates; the last trigger set is kept.
	public class Animator : Behaviour
	{
		public string trigger;

		public void SetTrigger (string name)
		{
			trigger = name;
		}
	}

	public enum RenderMode
	{
		ScreenSpaceOverlay,
		ScreenSpaceCamera
	}

	public class Canvas : Behaviour
	{
		public RenderMode renderMode;
		public Camera worldCamera;
	}

	public class Camera : Behaviour
	{
	}

	public class TextMesh : Component
	{
		public string text;
	}
}
