/*
 * Counts correct presses while showing the stage's children one step at a time. A wrong press
 * costs a life. The final required press starts a two-second delay that ends in a win unless
 * health reached zero in the meantime.
 */
using UnityEngine;

public class ChickenStage : MonoBehaviour {
	
	private int _ButtonPressAmount = 0;

	public int _HowManyTimes;

	/// <summary>
	/// Set once a loss leaves health at zero, so the pending Wait call does not win afterwards.
	/// </summary>
	private bool _Lost;

	// Use this for initialization
	void Start () {
		Game_Controller.instance.SetBGs (2);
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
		// Child 0 is hidden on every correct press; press n hides child n and shows child n+1, so
		// with _HowManyTimes 3 the third press shows child 4.
		transform.GetChild (0).gameObject.SetActive (false);
		_ButtonPressAmount++;
		if (_ButtonPressAmount < _HowManyTimes) {
			transform.GetChild (_ButtonPressAmount).gameObject.SetActive (false);
			transform.GetChild (_ButtonPressAmount + 1).gameObject.SetActive (true);
		} else if (_ButtonPressAmount == _HowManyTimes) {
			transform.GetChild (_ButtonPressAmount).gameObject.SetActive (false);
			transform.GetChild (_ButtonPressAmount + 1).gameObject.SetActive (true);
			// The win is deferred by two seconds, and Wait checks _Lost at that time.
			Invoke ("Wait", 2f);
		} else if (_ButtonPressAmount > _HowManyTimes) {
			Lose ();
		}
	}

	public void Wait ()
	{
		if(!_Lost){
			Win ();
		}
	}

	public void Lose ()
	{
		Game_Controller.instance.Wrong ();
		if (Game_Controller.instance._Health == 0) {
			_Lost = true;
		}
	}

	public void Win ()
	{
		Game_Controller.instance.NextStage ();
	}
}
