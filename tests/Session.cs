/*
 * Base for every test class: the constructor wipes PlayerPrefs and the Play Games state, and Play
 * runs its commands in order and returns their console output. Play restores the real console even
 * when a command throws, and tests run one at a time because this state is static.
 */
using System;
using System.IO;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts clean and drives the game through Play's own commands, reading what they print.</summary>
public abstract class Session
{
    protected Session()
    {
        PlayerPrefs.DeleteAll();
        PlayGamesPlatform.Clear();
    }

    protected static string Play(params string[] commands)
    {
        TextWriter console = Console.Out;
        var printed = new StringWriter();
        Console.SetOut(printed);
        try
        {
            foreach (string command in commands) Commands.Execute(command);
        }
        finally
        {
            Console.SetOut(console);
        }
        return printed.ToString();
    }

    protected static T Find<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectOfType<T>();

    /// <summary>
    /// First throws when no live object has that name.
    /// </summary>
    protected static GameObject Named(string name) => Engine.objects.First(o => o.name == name);
}
