/*
 * Advances the stage once both inputs are held at the same time. _Pressed keeps NextStage from
 * being called again on later frames while both stay held.
 */
using UnityEngine;

public class Simultaneous : MonoBehaviour {

	private bool _One = false;
	private bool _Two = false;
	private bool _Pressed = false;

	public void OneSet(bool pressed) 
	{
		if (pressed) {
			_One = true;
		} else {
			_One = false;
		}
	}

	public void TwoSet(bool pressed) 
	{
		if (pressed) {
			_Two = true;
		} else {
			_Two = false;
		}
	}

	void Update ()
	{
		if (_One && _Two) {
			if (_Pressed) {
				return;
			}
			_Pressed = !_Pressed;
			Game_Controller.instance.NextStage();
		}
	}
}
