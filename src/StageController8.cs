/*
 * Runs a press-counting stage on background 2. Correct presses step through child objects until
 * _HowManyTimes is reached and Win advances the stage, while a wrong press calls Wrong through
 * Lose.
 */
using UnityEngine;

public class StageController8 : MonoBehaviour {

    public int _HowManyTimes;
    int _ButtonPressAmount;

    void Start () {
        Game_Controller.instance.SetBGs(2);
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
            // Press 1 hides children 0 and 1 and shows child 2, and each later press shifts the
            // shown child by one.
            transform.GetChild(_ButtonPressAmount).gameObject.SetActive(false);
            transform.GetChild(_ButtonPressAmount + 1).gameObject.SetActive(true);
            Game_Controller.instance.CheckAdmob();
        }
        else if (_ButtonPressAmount == _HowManyTimes)
        {
            Win();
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
