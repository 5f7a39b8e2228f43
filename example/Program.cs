// The start: does the engine's part for the game's scripts. It registers the scenes, starts in
// MainMenu and plays the commands read from standard input, one a line (see README).
using System;

public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        for (string line; (line = Console.ReadLine()) != null;)
            Commands.Run(line);
    }
}
