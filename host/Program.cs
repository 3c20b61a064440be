/*
 * The start: launches the game from its first scene ("Init" unless another is named), runs frames
 * for a few seconds while the scripts log, then prints the active scene and the managers.
 */
using System;
using UnityStub;

public static class Program
{
    public static int Main(string[] args)
    {
        string firstScene = args.Length > 0 ? args[0] : "Init";
        World.Reset();
        Launcher.Launch(firstScene);
        World.Seconds(3);
        Console.WriteLine("Active scene: " + World.ActiveScene);
        Console.WriteLine("Managers alive: GameManager " + (GameManager.Instance != null) +
            ", SoundManager " + (SoundManager.Instance != null) +
            ", LocalizationManager " + (LocalizationManager.Instance != null) +
            ", language " + UnityEngine.PlayerPrefs.GetString("Language"));
        return World.Errors.Count == 0 ? 0 : 1;
    }
}
