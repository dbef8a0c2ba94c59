// Stand-in for Unity's value types and static services: Vector2, Vector3, Mathf, Random, Time,
// Input, Screen, Application, Debug, PlayerPrefs and HeaderAttribute. What a device would show
// or do (URLs, logs, quitting) is a device event for the console player.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}
	}

	public static class Mathf
	{
		public static float Abs (float f)
		{
			return Math.Abs (f);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		// The maximum is excluded, as in Unity's integer overload.
		public static int Range (int min, int max)
		{
			return min < max ? random.Next (min, max) : min;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;

		public static float deltaTime { get { return Engine.deltaMs / 1000f; } }

		public static float unscaledDeltaTime { get { return Engine.FrameMs / 1000f; } }
	}

	public enum KeyCode
	{
		Escape = 27
	}

	// A key or a touch is down for the one frame of the press.
	public static class Input
	{
		internal static bool escape, mouse;

		public static bool GetKeyDown (KeyCode key)
		{
			return key == KeyCode.Escape && escape;
		}

		public static bool GetMouseButtonDown (int button)
		{
			return button == 0 && mouse;
		}
	}

	public enum ScreenOrientation
	{
		Portrait = 1,
		LandscapeLeft = 3,
		LandscapeRight = 4
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Screen
	{
		public static int width { get; internal set; }

		public static int height { get; internal set; }

		public static ScreenOrientation orientation { get; set; }

		public static int sleepTimeout { get; set; }
	}

	public static class Application
	{
		public static string identifier { get; set; }

		public static string companyName { get; set; }

		public static string productName { get; set; }

		public static void OpenURL (string url)
		{
			Engine.Event ("url: " + url);
		}

		public static void Quit ()
		{
			Engine.Event ("quit");
			Engine.QuitRequested = true;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Engine.Event ("log: " + message);
		}
	}

	// Kept in memory, typed as Unity keeps them: a key holds an int, a float or a string, and a
	// getter of another type gives the default.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		static T Get<T> (string key, T defaultValue)
		{
			object value;
			return values.TryGetValue (key, out value) && value is T ? (T)value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			values [key] = value;
		}

		public static int GetInt (string key, int defaultValue = 0)
		{
			return Get (key, defaultValue);
		}

		public static void SetFloat (string key, float value)
		{
			values [key] = value;
		}

		public static void SetString (string key, string value)
		{
			values [key] = value;
		}

		public static string GetString (string key, string defaultValue = "")
		{
			return Get (key, defaultValue);
		}

		public static bool HasKey (string key)
		{
			return values.ContainsKey (key);
		}

		public static void DeleteAll ()
		{
			values.Clear ();
		}
	}

	[AttributeUsage (AttributeTargets.Field, AllowMultiple = true)]
	public class HeaderAttribute : Attribute
	{
		public readonly string header;

		public HeaderAttribute (string header)
		{
			this.header = header;
		}
	}
}
