// The start: the host's part. It registers the level builders, loads Login, then runs the typed
// commands from standard input until its end.
using System;
using EngineHost;

public static class Program
{
    public static void Main()
    {
        Levels.Register();
        Host.Load("Login");
        Commands commands = new Commands(Console.Out);
        string line;
        while ((line = Console.ReadLine()) != null)
            commands.Run(line);
    }
}
