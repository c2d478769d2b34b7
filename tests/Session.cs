// A run of the start for a test: a new run from Login, typed commands, and what came back.
using System;
using System.IO;
using EngineHost;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class Session
{
    /// <summary>Standard output: the commands' answers and the stand-ins' lines.</summary>
    public readonly StringWriter Output = new StringWriter();
    /// <summary>Standard error: the engine's log.</summary>
    public readonly StringWriter Log = new StringWriter();
    readonly Commands commands;

    public Session(bool online = true, int seed = 1)
    {
        Console.SetOut(Output);
        Console.SetError(Log);
        Host.Reset();
        Host.Online = online;
        Host.Seed(seed);
        Levels.Register();
        Host.Load("Login");
        Host.Step();
        commands = new Commands(Output);
    }

    /// <summary>Runs the commands and returns what they printed.</summary>
    public string Type(params string[] lines)
    {
        int start = Output.GetStringBuilder().Length;
        foreach (string line in lines)
            commands.Run(line);
        return Output.ToString().Substring(start);
    }

    public static T Find<T>(string name) where T : Component { return Host.Find(name).GetComponent<T>(); }

    /// <summary>Runs a second at a time until the condition holds, at most the given seconds.</summary>
    public void RunUntil(Func<bool> condition, int seconds = 60)
    {
        for (int i = 0; i < seconds && !condition(); i++)
            Type("wait 1");
        Assert.True(condition());
    }
}
