/*
 * Fetches two text values and one image from fixed addresses when the scene starts. The texts go
 * into public fields that other code reads through the static instance, and the image goes onto
 * two UI images. A text request that reports an error starts a fresh copy of its coroutine, so it
 * keeps retrying and its field stays empty until it succeeds. ReadFromWeb fetches its single
 * address once and only logs the result.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using UnityEngine.UI;

public class ReadFromTxt : MonoBehaviour {

	public static ReadFromTxt instance;

	public Image imageToDisplay;


    public Image imageToDisplayFinish;


    public string URL = "https://content.example/moron.txt";

	public string URL2 = "https://content.example/idiot/bundle.txt";
	
	public string URLImage = "https://content.example/idiot/poto.png";

	[HideInInspector]
	public string _Interstitial = string.Empty;

	[HideInInspector]
	public string _BundleIDForAd = string.Empty;

	void Awake () {
		
		// Set in Awake so that code reading instance in its own Start already finds it.
		instance = this;
		
	}

	public void Start ()
	{
		StartCoroutine(Check());

		StartCoroutine(CheckAd());

		StartCoroutine(DownloadImage(URLImage));
	}

	IEnumerator Check() {
		WWW w = new WWW(URL);
		yield return w;
		if (w.error != null) {
			StartCoroutine(Check());
		} else {
			_Interstitial = w.text;
		}
	}

	IEnumerator CheckAd() {
		WWW w = new WWW(URL2);
		yield return w;
		if (w.error != null) {
			StartCoroutine(CheckAd());
		} else {
			_BundleIDForAd = w.text;
		}
	}

	IEnumerator DownloadImage(string url)
	{
		WWW www = new WWW(url);
		yield return www;
		// LoadImageIntoTexture sizes the texture to the downloaded image and fills it.
		Texture2D texture = new Texture2D (4, 4, TextureFormat.DXT1, false);
		www.LoadImageIntoTexture (texture);
		Rect rec = new Rect (0, 0, texture.width, texture.height);
		Sprite spriteToUse = Sprite.Create (texture, rec, new Vector2 (0.5f, 0.5f), 100);
		// The sprite is only shown when the download succeeded and UnityAds.instance.net is true;
		// otherwise it is built and dropped.
		if (www.error == null && UnityAds.instance.net) {
			imageToDisplay.sprite = spriteToUse;
            imageToDisplayFinish.sprite = spriteToUse;
        }
        
		// Releases the request once its image has been copied into the texture.
		www.Dispose();
		www = null;
	}
}
public class ReadFromWeb : MonoBehaviour {
	
	public string url = "http://yourserver.com/handyFile.txt";
	
	// Use this for initialization
	public void Start () {
		StartCoroutine(Check());
	}
	
	IEnumerator Check() {
		WWW w = new WWW(url);
		yield return w;
		if (w.error != null) {
			Debug.Log("Error .. " + w.error);
		} else {
			Debug.Log("Found ... ==>"+w.text+"<==");
		}
	}
}
