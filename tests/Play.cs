using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one per process, so the tests play one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the player does, from player prefs of the test's own, and plays it with the
/// start's commands.
/// </summary>
public abstract class Play : IDisposable
{
    protected readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
    readonly StringWriter console = new StringWriter();
    readonly TextWriter before = Console.Out;

    protected Play()
    {
        Console.SetOut(console);
        Player.Start(prefs);
    }

    /// <summary>
    /// Starts again from a save holding these "type key=value" lines, and clicks start.
    /// </summary>
    protected void Saved(params string[] lines)
    {
        File.WriteAllLines(prefs, lines);
        Player.Start(prefs);
        Do("click start");
    }

    protected static void Do(params string[] commands)
    {
        foreach (var command in commands)
        {
            Player.Do(command);
        }
    }

    /// <summary>
    /// The line that show prints for the named object.
    /// </summary>
    protected static string Line(string name)
    {
        return Player.Show().Split(Environment.NewLine).Single(line => line.Split(' ')[0] == name);
    }

    protected static T Get<T>()
    {
        return Player.Find("GameManager").GetComponent<T>();
    }

    /// <summary>
    /// Draws contracts as the countdown does until the given one comes up.
    /// </summary>
    protected static void Draw(int contract)
    {
        while (Get<Contracts>().contractNumber != contract)
        {
            Get<Contracts>().ContractTimerEnds();
        }
    }

    protected string Printed => console.ToString();

    public void Dispose()
    {
        Console.SetOut(before);
        File.Delete(prefs);
    }
}
