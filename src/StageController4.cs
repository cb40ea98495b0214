/*
 * Runs a stage that is won by pressing correctly _HowManyTimes before a countdown ends. Start
 * selects background 0, shows the shared timer text and ticks Timer every second. Wrong presses
 * and each timeout call Wrong through Lose, and Win hides the timer text and advances the stage.
 */
using UnityEngine;
using UnityEngine.UI;

public class StageController4 : MonoBehaviour {

    public int _HowManyTimes;
    int _Timer;
    public int _SetTimer;
    int _ButtonPressAmount;

    void Start () {
        Game_Controller.instance.SetBGs(0);
        Game_Controller.instance._TextLoseTimer.gameObject.SetActive (true);
        _Timer = _SetTimer;
        // With zero delay the first tick runs at once, so the shown count starts at _SetTimer
        // minus one.
        InvokeRepeating ("Timer", 0f, 1f);
	}
	
    public void Timer()
    {
        _Timer--;

        if (_Timer <= 0)
        {
            Lose();
            // Health is read after Lose runs. With _SetTimer 5 the text shows 4, 3, 2, 1, then 5
            // again as the count restarts.
            if (Game_Controller.instance._Health != 0)
            {
                _Timer = _SetTimer;
            }
            else
            {
                Game_Controller.instance._TextLoseTimer.gameObject.SetActive(false);
                CancelInvoke();
            }
        }

        Game_Controller.instance._TextLoseTimer.text = _Timer.ToString();
    }

    public void Pressed(bool correct)
    {
        if (correct)
        {
            CklickManyTimes();
        }
        else
        {
            Lose();
        }
    }

    public void CklickManyTimes()
    {
        transform.GetChild(0).gameObject.SetActive(false);

        _ButtonPressAmount++;

        if (_ButtonPressAmount < _HowManyTimes)
        {
            // Press k hides child k and shows child k+1, so children up to index _HowManyTimes
            // must exist.
            transform.GetChild(_ButtonPressAmount).gameObject.SetActive(false);
            transform.GetChild(_ButtonPressAmount + 1).gameObject.SetActive(true);
            Game_Controller.instance.CheckAdmob();
        }

        if (_ButtonPressAmount == _HowManyTimes)
        {
            CancelInvoke();
            Win();
        }
    }

    public void Lose()
    {
        Game_Controller.instance.Wrong();
    }

    public void Win()
    {
        Game_Controller.instance._TextLoseTimer.gameObject.SetActive(false);
        Game_Controller.instance.NextStage();
    }
}
