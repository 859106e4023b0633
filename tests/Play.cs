using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the scenes of example/'s build list as a player would, through the host's commands.</summary>
static class Play
{
    public static void Scene(int index) => Host.Start(index);

    /// <summary>Returns the lines where a command found nothing to act on.</summary>
    public static string Do(params string[] commands) => string.Join("\n", commands.Select(Host.Run).Where(a => a != null));

    public static string[] Times(int count, params string[] commands) => Enumerable.Repeat(commands, count).SelectMany(c => c).ToArray();

    public static T Part<T>(string name) where T : Component => Engine.Named(name).TryGetComponent(out T part) ? part : null;

    public static Vector3 At(string name) => Engine.Named(name).transform.position;

    public static Vector3 Scale(string name) => Engine.Named(name).transform.localScale;

    public static bool Logged(string line) => Engine.Log.Contains(line);

    /// <summary>The Next button, through the loading scene, opens the scene that follows.</summary>
    public static void NextOpens(string scene)
    {
        Do("tap Next-b", "wait 1.1");
        Assert.True(Logged(scene));
    }
}
