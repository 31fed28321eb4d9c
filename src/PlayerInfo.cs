/*
 * Player name screen. It fills both fields from PlayerPrefs and saves them on start. It then loads
 * "scene" or "scene2" based on ModeSelection.gameSelected.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerInfo : MonoBehaviour 
{
	public InputField Player1;
	public InputField Player2;
	public AudioSource ac;
	public AudioClip ad;
    
    
	void Start () 
	{
		if (PlayerPrefs.GetInt ("Sounds") == 1) 
		{
			ac.mute=true;
			
		} 
		else 
		{
			ac.mute=false;
			
		}
		Player1.text = PlayerPrefs.GetString ("Player1");
		Player2.text = PlayerPrefs.GetString ("Player2");
        MoPubAds.showAd(MoPubAds._interstitialOnStartId);
    }

	void Update ()
	{}
    
    public void OnClickEvens()
    {
		// Only Player1 is checked. If it is empty, both names get defaults. Otherwise both are
		// saved as typed, even an empty Player2.
		if (Player1.text == string.Empty) {
			PlayerPrefs.SetString ("Player1", "Player 1");
			PlayerPrefs.SetString ("Player2", "Player 2");
		}
		else
		{
	        	PlayerPrefs.SetString ("Player1", Player1.text);
		        PlayerPrefs.SetString ("Player2", Player2.text);
     		}   
    }
	public void baCkBtn()
	{
		ac.PlayOneShot (ad);
		Application.LoadLevel ("mode_selection");
	}

	public void StartBtn()
	{
		ac.PlayOneShot (ad);
		OnClickEvens ();
		if (ModeSelection.gameSelected == 1) 
		{
			Application.LoadLevel ("scene");
		}
		else if (ModeSelection.gameSelected == 2) 
		{
			Application.LoadLevel ("scene2");
		}
        // This runs even when gameSelected is neither 1 nor 2 and no scene loads.
        MoPubAds.hideBanner();


    }
   
}
