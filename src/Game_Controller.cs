using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Singleton assigned in Awake. Keeps the lives, plays the stages (the children of _Stages) in order,
/// and shows an AdMob interstitial on every _AdmobEvery-th correct tap.
/// </summary>
public class Game_Controller : MonoBehaviour {

	public static Game_Controller instance;

	public int _Health;
	public Text _TextLoseTimer;
	public Transform _Stages;
	public int _CurrentStage;

	public GameObject[] _BGs;
	public GameObject[] _Images;
	public GameObject _PanelLose;
	public GameObject _PanelFinish;

	public int _AdmobEvery = 5;
	private int _AdmobCount;

	void Awake ()
	{
		instance = this;
	}

	public void SetBGs (int bg)
	{
		for (int i = 0; i < _BGs.Length; i++) {
			_BGs [i].SetActive (i == bg);
		}
	}

	public void Wrong ()
	{
		_Health--;
		SoundManager.instance.SoundController (PlayMusicFor.Lose);
		if (_Health == 0) {
			_Stages.GetChild (_CurrentStage).gameObject.SetActive (false);
			_PanelLose.SetActive (true);
		}
	}

	/// <summary>
	/// After the last stage _CurrentStage stays on it and the finish panel shows.
	/// </summary>
	public void NextStage ()
	{
		SoundManager.instance.SoundController (PlayMusicFor.Win);
		_Stages.GetChild (_CurrentStage).gameObject.SetActive (false);
		if (_CurrentStage + 1 < _Stages.childCount) {
			_CurrentStage++;
			_Stages.GetChild (_CurrentStage).gameObject.SetActive (true);
		} else {
			_PanelFinish.SetActive (true);
		}
	}

	public void CheckAdmob ()
	{
		_AdmobCount++;
		if (_AdmobCount % _AdmobEvery == 0) {
			AdsController.instance.showAdMobIntertitial ();
		}
	}

	public void SetImagesOnOff (bool on)
	{
		foreach (GameObject image in _Images) {
			image.SetActive (on);
		}
	}
}
