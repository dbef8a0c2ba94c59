using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// The engine's state is shared, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Plays the example's scenes through the console player as a person would, and reads what it prints.
public class Game
{
	readonly ConsolePlayer player;

	public Game (int width = 1080, int height = 1920)
	{
		Scenes.Register ();
		player = new ConsolePlayer (width, height);
		Last = player.Print ();
	}

	// What the last command printed: its device events and the screen.
	public string Last { get; private set; }

	public bool Ended { get { return player.Ended; } }

	// Runs the commands and returns all they printed.
	public string Do (params string[] commands)
	{
		string printed = "";
		foreach (string command in commands) {
			Last = player.Run (command);
			Assert.DoesNotContain ("* error:", Last);
			printed += Last;
		}
		return printed;
	}

	public static Game AtMenu ()
	{
		Game game = new Game ();
		game.Do ("wait 6", "click ButtonStart");
		return game;
	}

	// Touches to play in the mode of the given menu button.
	public static Game Playing (string modeButton)
	{
		Game game = AtMenu ();
		game.Do ("click " + modeButton, "wait 0.2", "click TouchToPlay");
		return game;
	}

	// The newest question on the screen: its numbers, its operation and the result it shows.
	public int[] Question (out string operation)
	{
		Match match = Regex.Matches (Last, "QuestionText \"(\\d+)  ([-+x/])  (\\d+)  =  (-?\\d+)\"").Last ();
		operation = match.Groups [2].Value;
		return new[] { 1, 3, 4 }.Select (g => int.Parse (match.Groups [g].Value)).ToArray ();
	}

	public static int Result (int first, string operation, int second)
	{
		switch (operation) {
		case "+":
			return first + second;
		case "-":
			return first - second;
		case "x":
			return first * second;
		default:
			return first / second;
		}
	}

	public bool QuestionIsRight ()
	{
		string operation;
		int[] numbers = Question (out operation);
		return Result (numbers [0], operation, numbers [1]) == numbers [2];
	}

	// Answers the newest question rightly or wrongly, by reading it.
	public string Answer (bool right)
	{
		return Do ("click " + (QuestionIsRight () == right ? "ButtonCorrect" : "ButtonWrong"));
	}
}
