/*
 * Main menu logic. Awake prepares a bottom banner and an interstitial ad. Start restores the mute
 * state from the PlayerPrefs key "Sounds" and shows both ads. Each frame, Escape can open an exit
 * panel. Button handlers toggle sound, load mode_selection, or call the rate link.
 */
using UnityEngine;
using UnityEngine.UI;


public class MainMenu : MonoBehaviour 
{
	public Sprite SoundOn;
	public Sprite SoundOff;
	public Button SoundButton;
	public bool isSoundsOn;
	public AudioSource ac;
	public AudioClip ad;
	bool isExit;
	public GameObject panelExit;


     void Awake()
    {
        // The interstitial is loaded here, before Start and the Escape handler show it.
        MoPubAds.initBanner(MoPubAds._bannerAdUnitId, MoPubAdPosition.BOTTOM_CENTER);
        MoPubAds.loadAd(MoPubAds._interstitialOnStartId);
    }

	void Start ()
	{
        isExit = true;
		isSoundsOn = true;
		// "Sounds" equal to 1 means muted. A missing key reads as 0, so sound starts on.
		if (PlayerPrefs.GetInt ("Sounds") == 1) 
		{
			ac.mute=true;
			SoundButton.GetComponent<Image>().sprite = SoundOff;
		} 
		else 
		{
			ac.mute=false;
			SoundButton.GetComponent<Image>().sprite = SoundOn;
		}
        MoPubAds.showBanner();
        MoPubAds.showAd(MoPubAds._interstitialOnStartId);
    }

	void Update ()
	{
		QuitAndroid ();

	}
	private void QuitAndroid ()
	{
		// isExit stops repeated Escape presses while the panel is open. NoBtn turns it back on.
		if (isExit) {
			if (Input.GetKeyDown (KeyCode.Escape)) {
				panelExit.SetActive (true);
                    MoPubAds.showAd(MoPubAds._interstitialOnStartId);


                if (panelExit.activeSelf) 
				{
					isExit = false;		
				}
			}
		}
	}

	public void NoBtn()
	{
		panelExit.SetActive (false);
		isExit = true;
        
    }
	public void yesBtn()
	{
		Application.Quit ();

	}

	public void SoundsOnOff()
	{
		if (PlayerPrefs.GetInt ("Sounds") == 1) 
		{
			ac.mute=false;
			PlayerPrefs.SetInt ("Sounds",0);
			SoundButton.GetComponent<Image>().sprite = SoundOn;
       
		} 
		else 
		{
			PlayerPrefs.SetInt ("Sounds",1);
			ac.mute=true;
			SoundButton.GetComponent<Image>().sprite = SoundOff;
            
		}
		// The click plays after the toggle, so switching to muted makes this click silent.
		ac.PlayOneShot (ad);

	}

	public void playButton()
	{
		ac.PlayOneShot (ad);
		Application.LoadLevel ("mode_selection");
	}

	public void rateUs()
	{
        
        ac.PlayOneShot(ad);
        AGameUtils.rateUsLink();
	}
}
