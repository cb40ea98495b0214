/*
 * Advances through the stage's children on correct presses and wins on press number _HowManyTimes;
 * each wrong press costs a life.
 */
using UnityEngine;

public class StageController11 : MonoBehaviour {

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
		// For _HowManyTimes 2, press 1 swaps child 1 for child 2 and press 2 wins; any further
		// press falls through both branches.
		if (_ButtonPressAmount < _HowManyTimes) {
			transform.GetChild (_ButtonPressAmount).gameObject.SetActive (false);
			transform.GetChild (_ButtonPressAmount + 1).gameObject.SetActive (true);
			Game_Controller.instance.CheckAdmob();
		} else if (_ButtonPressAmount == _HowManyTimes) {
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
