using System;

// Starts the game on the console player: `dotnet run --project example [WIDTHxHEIGHT]`.
public static class Program
{
	public static int Main (string[] args)
	{
		Scenes.Register ();
		return ConsolePlayer.Play (args, Console.In, Console.Out);
	}
}
