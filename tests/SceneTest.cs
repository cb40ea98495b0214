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

    protected static Game_Controller Game => Game_Controller.instance;

    // Lays a scene with the stage under test first and a one-tap stage after it.
    protected static T Lay<T>(int health, int children) where T : MonoBehaviour, new()
    {
        Scene.Lay(health);
        T stage = Scene.Stage<T>("", children);
        Scene.Stage<StageController>("", 2)._HowManyTimes = 1;
        return stage;
    }

    protected static GameObject Current => Game._Stages.GetChild(Game._CurrentStage).gameObject;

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
