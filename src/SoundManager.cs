/*
 * Holds four audio sources and an on/off preference saved under the PlayerPrefs key Sound, with 1
 * for on and 0 for off. Start restores the toggle icons and volumes from the saved value. Sound
 * records a change from the UI, and SoundController plays the source for an event unless sound is
 * saved as off.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SoundManager : MonoBehaviour {

	public static SoundManager instance;

	public AudioSource m_WinSource;
	public AudioSource m_LoseSource;
	public AudioSource m_ButtonSource;
	public AudioSource m_CheckpointSource;

	public GameObject _SoundON;
	public GameObject _SoundOFF;

	void Awake ()
	{
		instance = this;
	}

	void Start ()
	{
		// With no saved key nothing is changed, so icons and volumes stay as set in the scene.
		if (PlayerPrefs.HasKey ("Sound")) {
			if (PlayerPrefs.GetInt("Sound") == 0) {
				_SoundOFF.SetActive (true);
				_SoundON.SetActive (false);
				SoundONOFF (false);
			} else {
				_SoundON.SetActive (true);
				_SoundOFF.SetActive (false);
				SoundONOFF (true);
			}
		}
	}

	public void Sound(bool sound)
	{
		if (sound) {
			// The click is requested before the new value is saved, so switching on from a saved
			// off skips it.
			SoundController (PlayMusicFor.Button);
			PlayerPrefs.SetInt("Sound", 1);
			_SoundON.SetActive(true);
			_SoundOFF.SetActive(false);
		} else {
			SoundController (PlayMusicFor.Button);
			PlayerPrefs.SetInt("Sound", 0);
			_SoundOFF.SetActive(true);
			_SoundON.SetActive(false);
		}
		SoundONOFF (sound);
	}

	public void SoundONOFF(bool sound)
	{
		if (sound) {
			m_WinSource.volume = 0.6f;
			m_LoseSource.volume = 1f;
			m_ButtonSource.volume = 0.8f;
			m_CheckpointSource.volume = 0.8f;
		} else {
			m_WinSource.volume = 0f;
			m_LoseSource.volume = 0f;
			m_ButtonSource.volume = 0f;
			m_CheckpointSource.volume = 0f;
		}
	}

	public void SoundController(PlayMusicFor Sound)
	{
		if (PlayerPrefs.HasKey ("Sound") && PlayerPrefs.GetInt ("Sound") == 0) {
			return;
		}

		// Each event matches at most one branch, so one call plays at most one source.
		if (Sound == PlayMusicFor.Lose){
			m_LoseSource.Play();
		} if (Sound == PlayMusicFor.Win){
			m_WinSource.Play();
		} if (Sound == PlayMusicFor.Button) {
			m_ButtonSource.Play ();
		} if (Sound == PlayMusicFor.Checkpoint) {
			m_CheckpointSource.Play ();
		}
	}
}
