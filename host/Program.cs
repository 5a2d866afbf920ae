using System;

/// <summary>
/// The console host: plays Unity's part. It registers the scenes, loads "Splash" and turns each
/// line of standard input into a touch, a tap, a move or time passing, printing what changed.
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		Host_Driver driver = new Host_Driver(Console.Out);
		driver.Start();
		string line;
		while (!driver.Quit && (line = Console.ReadLine()) != null) {
			driver.Run(line);
		}
		return 0;
	}
}
