using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// A fresh scene, built by the example's own code, for each test; the engine's state is static.
/// </summary>
public abstract class Scene : IDisposable {
    protected readonly Example example;
    protected readonly GameController game;
    readonly StringWriter output = new StringWriter ();
    readonly TextWriter console = Console.Out;

    protected Scene () {
        UnityPlayer.Clear ();
        PlayerPrefs.DeleteAll ();
        GlobalParams.GAME_STATE = GameState.WaitStart;
        Application.systemLanguage = SystemLanguage.English;
        Console.SetOut (output);
        example = new Example ();
        game = example.game;
    }

    /// <summary>
    /// What the stand-ins printed since the last call.
    /// </summary>
    protected string Printed () {
        string s = output.ToString ();
        output.GetStringBuilder ().Clear ();
        return s;
    }

    public void Dispose () {
        Console.SetOut (console);
    }
}
