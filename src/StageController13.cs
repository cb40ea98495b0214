using UnityEngine;

/// <summary>
/// Survive stage under a repeating countdown that costs a life each time it reaches zero; a correct
/// press wins.
/// </summary>
public class StageController13 : MonoBehaviour {
	
	public int _HowManySeconds;
	private int _CurSeconds;
	
	public void Start ()
	{
		_CurSeconds = _HowManySeconds;
		InvokeRepeating ("Wait", 0f, 1f);
		Game_Controller.instance._TextLoseTimer.gameObject.SetActive (true);
		
		Game_Controller.instance.SetBGs (0);
	}
	
	public void Wait ()
	{
		_CurSeconds--;

		Game_Controller.instance._TextLoseTimer.text = _CurSeconds.ToString();
	
		if (_CurSeconds == 0) {
			// Restarts the countdown while more than one life remains; on the last life the timer
			// is hidden and stopped before the loss.
			if (Game_Controller.instance._Health != 1) {
				_CurSeconds = _HowManySeconds;
			} else {
				Game_Controller.instance._TextLoseTimer.gameObject.SetActive (false);
				CancelInvoke ();
			}
			
			Lose ();
		}
	}
	
	public void Pressed (bool correct)
	{
		if (correct) {
			Win ();
		} else if (Game_Controller.instance._Health != 1) {
			Lose ();
		} else {
			// On the final life the timer is stopped first so it cannot tick after the loss.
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
		Game_Controller.instance._TextLoseTimer.gameObject.SetActive (false);
		Game_Controller.instance.NextStage ();
	}
}
