/*
 * Counts correct presses against _HowManyTimes, revealing the next child on each one and winning
 * on the last; wrong presses cost a life.
 */
using UnityEngine;

public class StageController15 : MonoBehaviour {
	
	public int _HowManyTimes;
	
	private int _ButtonPressAmount = 0;
	
	// Use this for initialization
	void Start () {
		Game_Controller.instance.SetBGs (0);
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
		// Child n+1 must exist for every n below _HowManyTimes; with 4 presses, children up to
		// index 4 are shown in turn.
		if (_ButtonPressAmount < _HowManyTimes) {
			transform.GetChild (_ButtonPressAmount).gameObject.SetActive (false);
			transform.GetChild (_ButtonPressAmount + 1).gameObject.SetActive (true);
			Game_Controller.instance.CheckAdmob();
		}
		
		if (_ButtonPressAmount == _HowManyTimes) {
			Win ();
		}
	}
	public void Lose ()
	{
		Game_Controller.instance.Wrong ();
	}
	
	public void Win ()
	{
		Game_Controller.instance.NextStage ();
	}
}
