/*
 * Runs a timed stage where a button must be pressed correctly _HowManyTimes. A one-second
 * countdown on the shared timer text calls Lose at zero and restarts while health remains. Each
 * correct press updates a label from _Texts and moves the visible child along, and the last one
 * stops the countdown, hides the timer text and advances the stage.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimerClicks : MonoBehaviour {

    public int _HowManyTimes;
    public string[] _Texts;
    int _Timer;
    public int _SetTimer;
    Text _Name;

    int _ButtonPressAmount;

    void Start()
    {
        Game_Controller.instance._TextLoseTimer.gameObject.SetActive(true);
        _Timer = _SetTimer;
        InvokeRepeating("Timer", 0f, 1f);
        // Child 0 holds the label; the press walk below touches children from index 1 upward.
        _Name = transform.GetChild(0).GetComponent<Text>();
    }

    public void Timer()
    {
        _Timer--;

        if (_Timer <= 0)
        {
            Lose();
            // Health is read after Lose runs. With _SetTimer 10 the text counts 9 down to 1, then
            // shows 10 again if health is not zero.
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
        _ButtonPressAmount++;

        // Label text comes from _Texts at indexes 1 to 3 only, so _Texts needs four entries once
        // three presses are reached.
        if(_ButtonPressAmount <= 3)
        {
            _Name.text = _Texts[_ButtonPressAmount];
        }

        if (_ButtonPressAmount < _HowManyTimes)
        {
            transform.GetChild(_ButtonPressAmount).gameObject.SetActive(false);
            transform.GetChild(_ButtonPressAmount + 1).gameObject.SetActive(true);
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
