/*
 * Starts the scene named by the only argument, then passes each line of standard input to Host.Run
 * until input ends or the game asks to quit.
 */
using System;
using UnityEngine;

/// <summary>dotnet run --project example -- SceneName, then one command a line on standard input.</summary>
public static class Program
{
    public static int Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: dotnet run --project example -- <SceneName>  (" + string.Join(", ", Scenes.Names) + ")");
            return 2;
        }
        Host.Start(args[0]);
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            try { Host.Run(line, Console.Out); }
            catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException || e is FormatException)
            {
                Console.WriteLine("Error: " + e.Message);
            }
        }
        return 0;
    }
}
