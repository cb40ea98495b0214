using System.Net;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class GameTests : SceneTest
{
    /// <summary>
    /// The message Text sits at child 1 of the panel's first child, as Scene.Lay builds it.
    /// </summary>
    static string Message => UnityAds.instance._PanelNoInternet.transform.GetChild(0).GetChild(1).GetComponent<Text>().text;

    [Fact]
    public void A_watched_video_shows_the_stage_hint_and_another_request_within_three_hours_is_refused()
    {
        Scene.Lay(3);
        Scene.Stage<StageController>("first", 2)._HowManyTimes = 1;
        Scene.Stage<StageController>("second", 2)._HowManyTimes = 1;
        Frame();
        // With one tap required this clears the first stage, so the hint asked for next belongs to
        // the second.
        Current.SendMessage("Pressed", true);
        GameObject stage = Current;
        Assert.Contains("[ad] video", Output(() => UnityAds.instance.ShowRewardedAd(true)));
        Assert.True(Hint.instance._HintPanel.activeSelf);
        Assert.Equal("second", Hint.instance._HintText.text);
        Assert.False(stage.activeSelf);
        Assert.False(Game._Images[0].activeSelf);
        Hint.instance.ShowHintPanel(false);
        Assert.True(stage.activeSelf);
        Assert.True(Game._Images[0].activeSelf);

        // A second request soon after is refused: no video plays, the stage stays, and the message
        // panel opens instead.
        Assert.DoesNotContain("[ad]", Output(() => UnityAds.instance.ShowRewardedAd(false)));
        Assert.Equal(1, Game._CurrentStage);
        Assert.True(UnityAds.instance._PanelNoInternet.activeSelf);
        Assert.StartsWith("Next hint will be available in", Message);
        UnityAds.instance.OkayClicked();
        Assert.False(UnityAds.instance._PanelNoInternet.activeSelf);
        Assert.True(stage.activeSelf);
    }

    [Fact]
    public void A_watched_video_for_a_skip_clears_the_stage_and_stops_its_countdown()
    {
        StageController4 stage = Lay<StageController4>(3, 4);
        stage._HowManyTimes = 3;
        // A three-second countdown, so the five seconds stepped below would end it if the skip
        // left it running.
        stage._SetTimer = 3;
        Frame();
        Assert.Contains("[sound] Win sound", Output(() => UnityAds.instance.ShowRewardedAd(false)));
        Assert.Equal(1, Game._CurrentStage);
        Assert.False(Game._TextLoseTimer.gameObject.activeSelf);
        // Hint.Skipped cancelled the stage's invokes, so no life is lost once that time has
        // passed.
        Engine.Step(5);
        Assert.Equal(3, Game._Health);
    }

    [Fact]
    public void Without_a_video_an_online_phone_gets_the_interstitial_and_the_hint_and_an_offline_one_a_message()
    {
        Scene.Lay(3);
        Scene.Stage<StageController>("first", 2)._HowManyTimes = 1;
        Engine.Step(0.1f);
        // IsReady then answers false in the stub, sending the request down the no-video path.
        Advertisement.noVideoAvailable = true;
        UnityAds.instance.ShowRewardedAd(true);
        Assert.Equal("Please Check Your Internet Connection", Message);
        Assert.False(Hint.instance._HintPanel.activeSelf);
        UnityAds.instance.OkayClicked();

        // The stub's interstitial was loaded when AdsController.Start ran during the step above,
        // so Show can write its line.
        UnityAds.instance.net = true;
        Assert.Contains("[ad] interstitial", Output(() => UnityAds.instance.ShowRewardedAd(true)));
        Assert.Equal("first", Hint.instance._HintText.text);
        Assert.True(Hint.instance._HintPanel.activeSelf);
    }

    [Fact]
    public void Every_second_correct_tap_shows_an_interstitial_when_so_set()
    {
        Lay<StageController>(3, 6)._HowManyTimes = 5;
        Game._AdmobEvery = 2;
        // This frame runs AdsController.Start, which requests the first interstitial.
        Frame();
        Assert.DoesNotContain("[ad]", Output(() => Current.SendMessage("Pressed", true)));
        // The count reaches 2 and 2 % 2 == 0 shows the ad; RequestInterstitial loads another at
        // once in the stub, so the fourth tap shows one again.
        Assert.Contains("[ad] interstitial", Output(() => Current.SendMessage("Pressed", true)));
        Current.SendMessage("Pressed", true);
        Assert.Contains("[ad] interstitial", Output(() => Current.SendMessage("Pressed", true)));
    }

    [Fact]
    public void Sound_off_mutes_every_sound_and_holds_in_the_next_scene()
    {
        Scene.Lay(3);
        Frame();
        SoundManager.instance.Sound(false);
        Assert.Equal(0f, SoundManager.instance.m_WinSource.volume);
        Assert.Equal("", Output(() => SoundManager.instance.SoundController(PlayMusicFor.Win)));

        // Laying again clears every object and adds new managers, so the asserts below check state
        // that outlives those objects.
        Scene.Lay(3);
        Frame();
        Assert.True(SoundManager.instance._SoundOFF.activeSelf);
        Assert.False(SoundManager.instance._SoundON.activeSelf);
        Assert.Equal(0f, SoundManager.instance.m_LoseSource.volume);
        SoundManager.instance.Sound(true);
        Assert.Equal(1f, SoundManager.instance.m_LoseSource.volume);
        Assert.Contains("[sound] Win sound", Output(() => SoundManager.instance.SoundController(PlayMusicFor.Win)));
    }

    [Fact]
    public void The_promo_picture_is_downloaded_onto_both_images_when_online()
    {
        // A PNG header for 300 x 200.
        byte[] png = { 137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82, 0, 0, 1, 44, 0, 0, 0, 200 };
        // Serves the PNG header for /promo.png and echoes the request path for any other path,
        // which is why _Interstitial ends up as "/interstitial.txt".
        HttpListener server = new HttpListener();
        server.Prefixes.Add("http://localhost:8931/");
        server.Start();
        Task.Run(() =>
        {
            while (server.IsListening)
            {
                HttpListenerContext call = server.GetContext();
                string path = call.Request.Url.AbsolutePath;
                call.Response.OutputStream.Write(path == "/promo.png" ? png : Encoding.UTF8.GetBytes(path));
                call.Response.Close();
            }
        });
        try
        {
            Scene.Lay(3);
            Engine.Step(0.1f);
            UnityAds.instance.net = true;
            // AddComponent runs Awake at once but Start waits for the next frame, so the fields
            // set below are in place when it runs.
            ReadFromTxt reader = Scene.Child(Game.gameObject, "Promo").AddComponent<ReadFromTxt>();
            reader.imageToDisplay = Scene.Child(reader.gameObject, "Image").AddComponent<Image>();
            reader.imageToDisplayFinish = Scene.Child(Game._PanelFinish, "Image").AddComponent<Image>();
            reader.URL = "http://localhost:8931/interstitial.txt";
            reader.URL2 = "http://localhost:8931/bundle.txt";
            reader.URLImage = "http://localhost:8931/promo.png";
            // Six frames; the stub's WWW completes its GET in its constructor, and a yield on it
            // resumes the next frame.
            Engine.Step(0.1f);

            Assert.Equal("/interstitial.txt", reader._Interstitial);
            Assert.Equal(300, reader.imageToDisplay.sprite.texture.width);
            Assert.Equal(200, reader.imageToDisplay.sprite.texture.height);
            Assert.Same(reader.imageToDisplay.sprite, reader.imageToDisplayFinish.sprite);
        }
        finally
        {
            // Runs even when an assert fails, so the listener releases its port.
            server.Stop();
        }
    }
}
