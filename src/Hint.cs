using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Singleton assigned in Awake. Shows the hint of the current stage, one per stage in _Hints, and
/// clears the stage for a skip.
/// </summary>
public class Hint : MonoBehaviour {

	public static Hint instance;

	public GameObject _HintPanel;
	public Text _HintText;
	public string[] _Hints;

	void Awake ()
	{
		instance = this;
	}

	/// <summary>
	/// While the panel is up the HUD images and the current stage are hidden.
	/// </summary>
	public void ShowHintPanel (bool show)
	{
		if (show) {
			_HintText.text = _Hints [Game_Controller.instance._CurrentStage];
		}
		_HintPanel.SetActive (show);
		Game_Controller.instance.SetImagesOnOff (!show);
		Game_Controller.instance._Stages.GetChild (Game_Controller.instance._CurrentStage).gameObject.SetActive (!show);
	}

	public void Skipped ()
	{
		Game_Controller.instance.NextStage ();
	}
}
