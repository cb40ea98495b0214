/*
 * Gates hints and skips behind a rewarded Unity Ads video with a three-hour cooldown kept in
 * PlayerPrefs. Start initializes the ad service and probes the network to set net. ShowRewardedAd
 * checks the cooldown, then shows the video, falls back to an AdMob interstitial when online, or
 * reports no connection. A finished or skipped video, like the fallback, stamps the day and hour
 * and then opens the hint panel or skips, depending on the hint flag.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using System.Collections;
using System;

public class UnityAds : MonoBehaviour {

    /// <summary>
    /// Set in Awake, so the last instance to wake replaces any earlier one.
    /// </summary>
    public static UnityAds instance;
    bool _Hint;
    /// <summary>
    /// Stays false until the probe in Start succeeds, so ShowRewardedAd treats the network as down
    /// until then.
    /// </summary>
    public bool net;
    public GameObject _PanelNoInternet;

    private string gameID = "UNITY_ADS_GAME_ID";

    void Awake()
    {
        instance = this;
    }

    IEnumerator checkInternetConnection()
    {
        WWW www = new WWW("http://google.com");
        yield return www;
        // Any request error counts as offline. The probe runs once, from Start.
        if (www.error != null)
        {
            net = false;
        }
        else
        {
            net = true;
        }
    }

    // Use this for initialization
    void Start () {
        Advertisement.Initialize(gameID, false);
        StartCoroutine(checkInternetConnection());
    }

    /// <summary>
    /// Starts itself again after each call, so once running it asks for a hint video every six
    /// seconds.
    /// </summary>
    public IEnumerator Wait()
    {
        yield return new WaitForSeconds(6);

        ShowRewardedAd(true);
        StartCoroutine(Wait());
    }

    public void Check()
    {
    }

    public void ShowRewardedAd(bool hint)
    {
        // Day holds only the day of the month. With Hour 14 stored today and the time now 15, the
        // gap is 1, so the message says 2 hours.
        if (PlayerPrefs.GetInt("Day") == System.DateTime.Now.Day)
        {
            if (Mathf.Abs(PlayerPrefs.GetInt("Hour") - System.DateTime.Now.Hour) < 3)
            {
                Hint.instance.ShowHintPanel(false);
                NoInternetConnection("Next hint will be available in " + (3 - Mathf.Abs(PlayerPrefs.GetInt("Hour") - System.DateTime.Now.Hour)).ToString() + " hours");

                return;
            }
        }

        // Kept for HandleShowResult, which runs after the video and chooses between the hint panel
        // and Skipped.
        _Hint = hint;

        if (Advertisement.IsReady("rewardedVideo"))
        {
            var ad = new ShowOptions
            {
                resultCallback = HandleShowResult
            };

            Advertisement.Show("rewardedVideo", ad);
        }
        else if(net)
        {
            AdsController.instance.showAdMobIntertitial();

            PlayerPrefs.SetInt("Day", System.DateTime.Now.Day);
            PlayerPrefs.SetInt("Hour", System.DateTime.Now.Hour);

            if (_Hint) Hint.instance.ShowHintPanel(true);
            else
            {
                Hint.instance.Skipped();
            }
        }
        else
        {
            Hint.instance.ShowHintPanel(false);
            NoInternetConnection("Please Check Your Internet Connection");
        }
    }

    public void NoInternetConnection(string text)
    {
        if (_PanelNoInternet != null)
        {
            // Expects the panel's first child to have a Text on its second child. A null panel
            // shows nothing.
            _PanelNoInternet.transform.GetChild(0).GetChild(1).GetComponent<Text>().text = text;
            _PanelNoInternet.SetActive(true);
        }
    }

    public void OkayClicked()
    {
        _PanelNoInternet.SetActive(false);
        Game_Controller.instance.SetImagesOnOff(true);
        // Reactivates the object for the current stage under _Stages, indexed by _CurrentStage.
        Game_Controller.instance._Stages.GetChild(Game_Controller.instance._CurrentStage).gameObject.SetActive(true);
    }

    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                PlayerPrefs.SetInt("Day", System.DateTime.Now.Day);
                PlayerPrefs.SetInt("Hour", System.DateTime.Now.Hour);

                if (_Hint) Hint.instance.ShowHintPanel(true);
                else
                {
                    Hint.instance.Skipped();
                }

                break;
            case ShowResult.Skipped:
                PlayerPrefs.SetInt("Day", System.DateTime.Now.Day);
                PlayerPrefs.SetInt("Hour", System.DateTime.Now.Hour);

                if (_Hint) Hint.instance.ShowHintPanel(true);
                else
                {
                    Hint.instance.Skipped();
                }

                break;
            // A failed video stamps nothing, so no cooldown starts and no hint or skip follows.
            case ShowResult.Failed:
                break;
        }
    }
}
