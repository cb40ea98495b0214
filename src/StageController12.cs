/*
 * Survive stage: a countdown from _HowManySeconds, shown in the shared lose timer text, wins when
 * it reaches zero. Every press costs a life, and a press on the last life stops the countdown
 * first so it cannot win afterwards.
 */
using UnityEngine;

public class StageController12 : MonoBehaviour {

	public int _HowManySeconds;
	private int _CurSeconds;

	public void Start ()
	{
		_CurSeconds = _HowManySeconds;
		// The first tick runs at once, so with 5 seconds the text shows 4 immediately and the win
		// comes about four seconds later.
		InvokeRepeating ("Wait", 0f, 1f);
		Game_Controller.instance._TextLoseTimer.gameObject.SetActive (true);

		Game_Controller.instance.SetBGs (0);
	}

	public void Wait ()
	{
		_CurSeconds--;

		Game_Controller.instance._TextLoseTimer.text = _CurSeconds.ToString();

		if (_CurSeconds == 0) {
			Game_Controller.instance._TextLoseTimer.gameObject.SetActive (false);
			Win ();
		}
	}

	public void Pressed ()
	{
		if (Game_Controller.instance._Health != 1) {
			Lose ();
		} else {
			Game_Controller.instance._TextLoseTimer.gameObject.SetActive (false);
			CancelInvoke ();
			Lose ();
		}
	}

	public void Lose ()
	{
		Game_Controller.instance.Wrong ();
	}
	
	public void Win ()
	{
		CancelInvoke ();
		Game_Controller.instance.NextStage ();
	}
}
