using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The engine's state is static and shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test lays its scene with the start's Scene; this puts back what outlives a scene: the stored
/// prefs, the ad setting and the input.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        PlayerPrefs.SetInt("Day", 0);
        PlayerPrefs.SetInt("Sound", 1);
        Advertisement.noVideoAvailable = false;
        Input.touches = new Touch[0];
        Input.acceleration = Vector3.zero;
        Input.deviceOrientation = DeviceOrientation.Portrait;
    }

    protected static GameObject Current => Game_Controller.instance._Stages.GetChild(Game_Controller.instance._CurrentStage).gameObject;

    protected static void Frame() => Engine.Step(1 / 60f);

    // What the game writes (sounds played, ads shown) while the action runs.
    protected static string Output(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }
}
