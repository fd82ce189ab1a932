using System;

/// <summary>
/// Starts the game: `dotnet run --project MainGame [prefs-file]`, then one command a line until quit.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Game.Start(args.Length > 0 ? args[0] : null);
		Console.WriteLine(Game.Status());
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			Console.Write(Game.Run(line));
			Console.WriteLine(Game.Status());
		}
	}
}
