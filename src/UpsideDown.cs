/*
 * Each frame, if the device reports LandscapeLeft, it turns _Full off and _Empty on; _Changed
 * keeps later frames from repeating the swap. Lose and Win forward to Game_Controller.
 */
using UnityEngine;

public class UpsideDown : MonoBehaviour {

    bool _Changed;
    public GameObject _Full, _Empty;

    void Update()
    {
        if (Input.deviceOrientation == DeviceOrientation.LandscapeLeft)
        {
            Change();
        }
    }

    void Change()
    {
        if (!_Changed)
        {
            _Changed = true;

            _Full.SetActive(false);
            _Empty.SetActive(true);
        }
    }

    public void Lose()
    {
        Game_Controller.instance.Wrong();
    }

    public void Win()
    {
        Game_Controller.instance.NextStage();
    }
}
