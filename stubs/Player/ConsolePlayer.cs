// Stand-in for the device that runs the game: the console player. It reads typed commands, one a
// line, runs each, lets one frame pass (or the frames of a wait), then prints the device events
// since the last print and the screen.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class ConsolePlayer
{
	public const string Commands = "click NAME, tap, back, wait SECONDS, show, quit";

	// Starts the game at build index 0 on a screen of the given size.
	public ConsolePlayer (int width = 1080, int height = 1920)
	{
		Engine.Reset ();
		Screen.width = width;
		Screen.height = height;
		Screen.orientation = width > height ? ScreenOrientation.LandscapeLeft : ScreenOrientation.Portrait;
		Engine.LoadScene (0);
		Engine.Frame ();
	}

	public bool Ended { get; private set; }

	// Runs one command and returns what it prints. An unknown command, or a button that is not
	// there, is said so and changes nothing.
	public string Run (string line)
	{
		string[] words = line.Trim ().Split (new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		string command = words.Length > 0 ? words [0] : "";
		string argument = words.Length > 1 ? words [1] : null;
		float seconds = Engine.FrameMs / 1000f;
		switch (command) {
		case "quit":
			Ended = true;
			return "";
		case "show":
			break;
		case "back":
			Input.escape = true;
			break;
		case "tap":
			Input.mouse = true;
			break;
		case "wait":
			if (argument == null || !float.TryParse (argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) || seconds < 0) {
				return "unknown command: " + line + " (" + Commands + ")\n";
			}
			break;
		case "click":
			// The topmost button of that name is the newest, as it is drawn last.
			Button button = Engine.Active ().Where (go => go.name == argument)
				.Select (go => go.GetComponent<Button> ()).LastOrDefault (b => b && b.enabled);
			if (button == null) {
				return "no button " + argument + " on the screen\n";
			}
			button.onClick.Invoke ();
			break;
		default:
			return "unknown command: " + line + " (" + Commands + ")\n";
		}
		long frames = Math.Max (1, Engine.Ms (seconds) / Engine.FrameMs);
		for (long i = 0; i < frames && !Engine.QuitRequested; i++) {
			Engine.Frame ();
		}
		Ended = Engine.QuitRequested;
		return Print ();
	}

	// The device events since the last print, then the scene's name, a line for each active object
	// that shows something, and the music playing.
	public string Print ()
	{
		StringBuilder text = new StringBuilder ();
		foreach (string e in Engine.events) {
			text.Append ("* ").AppendLine (e);
		}
		Engine.events.Clear ();
		text.Append ("[").Append (Engine.SceneName).AppendLine ("]");
		foreach (GameObject go in Engine.Active ()) {
			string shown = Shows (go);
			if (shown.Length > 0) {
				text.Append ("  ").Append (go.name).AppendLine (shown);
			}
		}
		AudioSource music = Engine.Active ().SelectMany (go => go.components)
			.OfType<AudioSource> ().FirstOrDefault (a => a.isPlaying);
		text.Append ("  music: ").AppendLine (music == null ? "off" : music.clip.name);
		return text.ToString ();
	}

	static string Shows (GameObject go)
	{
		string shown = "";
		Text label = go.GetComponent<Text> ();
		if (label && label.enabled) {
			shown += " \"" + label.text + "\"";
		}
		Image image = go.GetComponent<Image> ();
		if (image && image.enabled && image.sprite) {
			shown += " " + image.sprite.name + (image.alpha < 1 ? " (alpha " + image.alpha.ToString ("0.00", CultureInfo.InvariantCulture) + ")" : "");
		}
		SpriteRenderer renderer = go.GetComponent<SpriteRenderer> ();
		if (renderer && renderer.sprite) {
			shown += " " + renderer.sprite.name;
		}
		Button button = go.GetComponent<Button> ();
		if (button && button.enabled) {
			shown += " [button]";
		}
		return shown;
	}

	// The start: an optional WIDTHxHEIGHT screen size, then commands from the input.
	public static int Play (string[] args, TextReader input, TextWriter output)
	{
		int width = 1080, height = 1920;
		string[] size = args.Length > 0 ? args [0].Split ('x') : null;
		if (size != null && (size.Length != 2 || !int.TryParse (size [0], out width) || !int.TryParse (size [1], out height) || width <= 0 || height <= 0)) {
			output.WriteLine ("usage: [WIDTHxHEIGHT], then one command a line: " + Commands);
			return 2;
		}
		ConsolePlayer player = new ConsolePlayer (width, height);
		output.Write (player.Print ());
		string line;
		while (!player.Ended && (line = input.ReadLine ()) != null) {
			output.Write (player.Run (line));
		}
		return 0;
	}
}
