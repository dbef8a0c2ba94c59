// Stand-in for Unity's Behaviour, MonoBehaviour, coroutines and WaitForSeconds: Awake, OnEnable,
// Start, Update and OnDisable are called by name as Unity does; coroutines and Invoke follow
// Time.timeScale.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool awoken, started;

		public bool enabled {
			get { return isEnabled; }
			set {
				if (isEnabled != value) {
					isEnabled = value;
					Engine.Enabled (this);
				}
			}
		}

		internal override void Copied ()
		{
			awoken = started = false;
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal IEnumerator routine;
		internal long resumeFrame, resumeAt;
	}

	public class MonoBehaviour : Behaviour
	{
		internal List<Coroutine> coroutines = new List<Coroutine> ();
		internal List<KeyValuePair<string, long>> invokes = new List<KeyValuePair<string, long>> ();

		// Runs the routine up to its first yield now, as Unity does.
		public Coroutine StartCoroutine (IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { routine = routine };
			coroutines.Add (coroutine);
			Engine.Step (this, coroutine);
			return coroutine;
		}

		public void Invoke (string methodName, float time)
		{
			invokes.Add (new KeyValuePair<string, long> (methodName, Engine.scaledMs + Engine.Ms (time)));
		}

		internal override void Copied ()
		{
			base.Copied ();
			coroutines = new List<Coroutine> ();
			invokes = new List<KeyValuePair<string, long>> ();
		}
	}
}
