/*
 * Builds four stages on a three-life game, runs one frame, then turns each input line into a
 * command. wait advances the clock; hint, skip and ok drive the rewarded-ad flow; sound switches
 * sound; any other first word becomes a message to the current stage's object. Each command except
 * wait gets one 1/60 s frame. A failing command prints its error and the loop goes on. State then
 * reports the captured game.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

// The start: lays the scene, lets Awake and Start run, then plays it from the actions read from standard
// input, one a line, as Unity's UI would, and prints the state after each.
Game_Controller game = Scene.Lay(3);
Scene.Stage<StageController>("Tap the glass three times.", 4)._HowManyTimes = 3;
StageController4 timed = Scene.Stage<StageController4>("Three taps before the time runs out.", 4);
timed._HowManyTimes = 3;
timed._SetTimer = 10;
Scene.Stage<ChickenStage>("Tap the egg twice, and no more.", 4)._HowManyTimes = 2;
Scene.Stage<StageController12>("Touch nothing until the countdown ends.", 0)._HowManySeconds = 5;
// Frames(1/60f) rounds to one frame, in which Start runs for each active component that
// AddComponent above has woken.
Engine.Step(1 / 60f);
Console.WriteLine(State());

string line;
while ((line = Console.ReadLine()) != null)
{
    // RemoveEmptyEntries drops doubled spaces, so a blank line yields no words and is skipped
    // below.
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) continue;
    try
    {
        switch (words[0])
        {
            case "wait": Engine.Step(float.Parse(words[1], CultureInfo.InvariantCulture)); break;
            case "hint": UnityAds.instance.ShowRewardedAd(true); break;
            case "skip": UnityAds.instance.ShowRewardedAd(false); break;
            case "ok": UnityAds.instance.OkayClicked(); break;
            case "sound": SoundManager.instance.Sound(words[1] == "on"); break;
            default:
                // For example "Pressed true" sends a bool and "Pressed 3" a double, which
                // Engine.Send converts when the method takes another type; a lone word sends no
                // argument.
                object value = words.Length < 2 ? null : bool.TryParse(words[1], out bool flag) ? flag : double.Parse(words[1], CultureInfo.InvariantCulture);
                game._Stages.GetChild(game._CurrentStage).gameObject.SendMessage(words[0], value);
                break;
        }
        // A UI action comes within a frame.
        if (words[0] != "wait") Engine.Step(1 / 60f);
    }
    catch (Exception error)
    {
        Console.WriteLine(error.Message);
    }
    Console.WriteLine(State());
}

string State()
{
    string state = "stage " + (game._CurrentStage + 1) + " " + game._Stages.GetChild(game._CurrentStage).name + ", health " + game._Health;
    if (game._TextLoseTimer.gameObject.activeSelf) state += ", timer " + game._TextLoseTimer.text;
    if (Hint.instance._HintPanel.activeSelf) state += ", hint panel: " + Hint.instance._HintText.text;
    GameObject message = UnityAds.instance._PanelNoInternet;
    if (message.activeSelf) state += ", message panel: " + message.transform.GetChild(0).GetChild(1).GetComponent<Text>().text;
    if (game._PanelLose.activeSelf) state += ", lose panel";
    if (game._PanelFinish.activeSelf) state += ", finish panel";
    return state;
}
