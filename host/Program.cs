// The start: runs the commands of a script file (or standard input) against the game.
using System;
using System.IO;

public static class Program
{
	public static int Main(string[] _args)
	{
		TextReader input = _args.Length > 0 ? new StreamReader(_args[0]) : Console.In;
		GameHost.Start();
		string line;
		while ((line = input.ReadLine()) != null)
		{
			if (!GameHost.Execute(line))
			{
				break;
			}
		}
		return 0;
	}
}
