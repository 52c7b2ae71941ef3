/*
 * Runs the host for a scene and collects every line it prints into Lines, so tests can assert on
 * output. The seed is set before Start so that random draws made while the scene starts are
 * repeatable. Tests share global engine state, so parallel runs are turned off.
 */
using System.Collections.Generic;
using System.Linq;
using Example;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A run of the host, as `dotnet run --project example -- SCENE` with the player's commands, keeping
// the lines it prints.
public class Game
{
    public readonly List<string> Lines = new List<string>();
    readonly Host host;

    public Game(string scene, int seed = 1)
    {
        // The host reports each printed line through Lines.Add, so Lines holds the full output in
        // order.
        host = new Host(Lines.Add);
        UnityEngine.Random.seed = seed;
        host.Start(scene);
    }

    /// <summary>
    /// Runs the commands in order and returns this so that calls can be chained.
    /// </summary>
    public Game Do(params string[] commands)
    {
        foreach (string command in commands) host.Execute(command);
        return this;
    }

    public Game Start(string scene)
    {
        host.Start(scene);
        return this;
    }

    /// <summary>
    /// Counts the lines before "show" so it returns only what this show printed.
    /// </summary>
    public List<string> Show()
    {
        int before = Lines.Count;
        host.Execute("show");
        return Lines.Skip(before).ToList();
    }

    public static Vector3 At(string name) { return GameObject.Find(name).transform.position; }

    public static T Get<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }
}
