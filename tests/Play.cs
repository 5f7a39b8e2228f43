using System;
using System.IO;
using System.Linq;
using UnityEngine;

// The engine stand-in's state is static: tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a reset engine and empty PlayerPrefs, in the example's MainMenu,
/// and plays the example's own commands.</summary>
public abstract class Play
{
    protected readonly StringWriter Output = new StringWriter();

    protected Play()
    {
        Engine.Reset();
        Console.SetOut(Output);
        Scenes.Register();
    }

    protected static void Do(params string[] commands)
    {
        foreach (string command in commands)
            Commands.Run(command);
    }

    // From the menu to the level's first frames.
    protected static void GamePlay(params string[] before) => Do(before.Concat(new[] { "wait 1", "load GamePlay", "wait 0.25" }).ToArray());

    protected static void Drive() => Do("enter Character Scene_Car_1", "click Controls btnSwitchPressState 2");

    protected static GameObject Find(string name) => Engine.Objects.Single(g => g.name == name);

    protected static T Get<T>(string name) => Find(name).GetComponent<T>();

    protected static bool Shown(string name) => Find(name).activeSelf;
}
