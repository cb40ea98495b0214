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

	/// <summary>
	/// The skipped stage's countdown and delayed win stop with it, and its timer is hidden.
	/// </summary>
	public void Skipped ()
	{
		foreach (MonoBehaviour stage in Game_Controller.instance._Stages.GetChild (Game_Controller.instance._CurrentStage).GetComponents<MonoBehaviour> ()) {
			stage.CancelInvoke ();
		}
		Game_Controller.instance._TextLoseTimer.gameObject.SetActive (false);
		Game_Controller.instance.NextStage ();
	}
}
