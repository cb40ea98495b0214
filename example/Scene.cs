using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Lays the game's scene in code, as the scene file would: one object holding the game's managers, the
/// backgrounds, the HUD images, the panels, the timer Text, and the stage list that Stage fills.
/// </summary>
public static class Scene
{
    public static Game_Controller Lay(int health)
    {
        SceneManager.LoadScene(0);
        GameObject game = new GameObject("Game");
        Game_Controller controller = game.AddComponent<Game_Controller>();
        SoundManager sound = game.AddComponent<SoundManager>();
        UnityAds ads = game.AddComponent<UnityAds>();
        Hint hint = game.AddComponent<Hint>();
        game.AddComponent<AdsController>();

        controller._Health = health;
        controller._BGs = new[] { Child(game, "Background 1"), Child(game, "Background 2"), Child(game, "Background 3") };
        controller._Images = new[] { Child(game, "Hint button"), Child(game, "Skip button"), Child(game, "Sound button") };
        controller._PanelLose = Child(game, "Lose panel", false);
        controller._PanelFinish = Child(game, "Finish panel", false);
        controller._TextLoseTimer = Child(game, "Timer", false).AddComponent<Text>();
        controller._Stages = Child(game, "Stages").transform;

        sound.m_WinSource = Child(game, "Win sound").AddComponent<AudioSource>();
        sound.m_LoseSource = Child(game, "Lose sound").AddComponent<AudioSource>();
        sound.m_ButtonSource = Child(game, "Button sound").AddComponent<AudioSource>();
        sound.m_CheckpointSource = Child(game, "Checkpoint sound").AddComponent<AudioSource>();
        sound._SoundON = Child(game, "Sound on");
        sound._SoundOFF = Child(game, "Sound off", false);

        // NoInternetConnection writes to the Text at child 1 of the panel's first child.
        ads._PanelNoInternet = Child(game, "No internet panel", false);
        GameObject box = Child(ads._PanelNoInternet, "Box");
        Child(box, "Title");
        Child(box, "Message").AddComponent<Text>();

        hint._HintPanel = Child(game, "Hint panel", false);
        hint._HintText = Child(hint._HintPanel, "Hint").AddComponent<Text>();
        hint._Hints = new string[0];
        return controller;
    }

    public static GameObject Child(GameObject parent, string name, bool active = true)
    {
        GameObject child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        child.SetActive(active);
        return child;
    }

    /// <summary>
    /// Adds a stage after the others, shown only if it is the first, with its hint and its children
    /// (child 0 shown).
    /// </summary>
    public static T Stage<T>(string hint, int children) where T : MonoBehaviour, new()
    {
        GameObject stages = Game_Controller.instance._Stages.gameObject;
        GameObject stage = Child(stages, typeof(T).Name, stages.transform.childCount == 0);
        for (int c = 0; c < children; c++)
        {
            Child(stage, "Step " + c, c == 0);
        }
        Hint.instance._Hints = Hint.instance._Hints.Append(hint).ToArray();
        return stage.AddComponent<T>();
    }
}
