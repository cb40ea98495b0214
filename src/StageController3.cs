/*
 * Counting stage under a repeating countdown shown in the shared lose timer text. Each time the
 * countdown runs out a life is lost, and it restarts while health remains but hides and stops at
 * zero health. Reaching _HowManyTimes correct presses cancels the countdown and wins.
 */
using UnityEngine;

public class StageController3 : MonoBehaviour {

	public int _HowManyTimes;
	private int _Timer;
	public int _SetTimer = 0;

	private int _ButtonPressAmount = 0;

	// Use this for initialization
	void Start () {
		Game_Controller.instance.SetBGs (0);
		Game_Controller.instance._TextLoseTimer.gameObject.SetActive(true);

		_Timer = _SetTimer;

		InvokeRepeating("Timer", 0f, 1f);
	}
	
	public void Timer()
	{
		_Timer--;
		// With _SetTimer 3 the ticks show 2, then 1, then a loss and a reset that displays 3 on
		// the same tick. With the default 0, every tick goes below zero and costs a life.
		if (_Timer <= 0) {
			Lose();
			if (Game_Controller.instance._Health != 0) {
				_Timer = _SetTimer;
			} else {
				Game_Controller.instance._TextLoseTimer.gameObject.SetActive(false);
				CancelInvoke();
			}
		}
		
		Game_Controller.instance._TextLoseTimer.text = _Timer.ToString();
	}

	public void Pressed (bool correct) {
		if (correct) {
			CklickManyTimes ();
		} else {
			Lose ();
		}
	}

	public void CklickManyTimes ()
	{
		transform.GetChild (0).gameObject.SetActive (false);
		_ButtonPressAmount++;
		if (_ButtonPressAmount < _HowManyTimes) {
			transform.GetChild (_ButtonPressAmount).gameObject.SetActive (false);
			transform.GetChild (_ButtonPressAmount + 1).gameObject.SetActive (true);
			Game_Controller.instance.CheckAdmob();
		}

		if (_ButtonPressAmount == _HowManyTimes) {
			// Stops the countdown before winning so no further tick can cost a life on the next
			// stage.
			CancelInvoke();
			Win ();
		}
	}

	public void Lose ()
	{
		Game_Controller.instance.Wrong ();
	}
	
	public void Win ()
	{
		Game_Controller.instance._TextLoseTimer.gameObject.SetActive(false);
		Game_Controller.instance.NextStage ();
	}
}
