/*
 * Wins the stage when the device is shaken, under a repeating countdown that costs a life each
 * time it runs out. Update keeps a smoothed acceleration and treats a large jump away from it as a
 * shake. The countdown stops when a shake is seen or when health reaches zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShakeDetect : MonoBehaviour {

	private bool _Shaked = false;

	private float lowPassFilterFactor;

	public float _SetTimer;

	private float _Timer;

	private float accelerometerUpdateInterval = 1.0f / 60.0f;
	
	private float lowPassKernelWidthInSeconds = 1.0f;
	
	private float shakeDetectionThreshold = 2.0f;
	
	private Vector3 lowPassValue = Vector3.zero;
	
	private Vector3 acceleration;
	
	private Vector3 deltaAcceleration;

	void Start () 
	{
		// With 1/60 s updates and a 1 s kernel the factor is about 0.0167, so the smoothed value
		// moves that fraction toward each new reading.
		lowPassFilterFactor = accelerometerUpdateInterval / lowPassKernelWidthInSeconds;
		// Squared to 4 so it can be compared directly with sqrMagnitude.
		shakeDetectionThreshold *= shakeDetectionThreshold;
		lowPassValue = Input.acceleration;

		Game_Controller.instance._TextLoseTimer.gameObject.SetActive(true);

		_Timer = _SetTimer;

		InvokeRepeating("Timer", 0f, 1f);
	}

	public void Timer()
	{
		_Timer--;
		// After a loss the count restarts from _SetTimer, and the same tick displays the reset
		// value.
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
	
	void Update () {
		acceleration = Input.acceleration;
		lowPassValue = Vector3.Lerp(lowPassValue, acceleration, lowPassFilterFactor);
		deltaAcceleration = acceleration - lowPassValue;
		
		if (!_Shaked && deltaAcceleration.sqrMagnitude >= shakeDetectionThreshold) {
			Shaked(); 
		}
	}
	
	private void Shaked () 
	{
		CancelInvoke();
		_Shaked = true;
		Win();
	}

	public void Lose ()
	{
		Game_Controller.instance.Wrong();
	}

	public void Win ()
	{
		Game_Controller.instance._TextLoseTimer.gameObject.SetActive(false);
		Game_Controller.instance.NextStage();
	}
}
