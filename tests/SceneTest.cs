using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scene, the engine stand-in and Console are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Points the game's requests at the challenges server stand-in and clears the scene after a test.
/// </summary>
public abstract class SceneTest : IDisposable
{
    static readonly ChallengesServer server = new ChallengesServer();

    protected SceneTest()
    {
        Environment.SetEnvironmentVariable("GAME_SERVER_URL", server.Url);
    }

    public void Dispose()
    {
        Host.Pointer(0, 0, false);
        Host.Clear();
    }

    protected static string Capture(Action action)
    {
        var output = new StringWriter();
        TextWriter original = Console.Out;
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(original);
        }
        return output.ToString();
    }
}
