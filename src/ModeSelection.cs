/*
 * Mode selection screen. Start wipes the stored scores, applies mute, and selects the 3 mode by
 * default. Game3 and Game5 swap the description and highlight. They also set the static
 * gameSelected to 1 or 2, which PlayerInfo reads to pick a scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class ModeSelection : MonoBehaviour
{
	public string Game3Description;
	public string Game5Description;
	public Text Description; 

	public static int gameSelected;
	public Sprite SelectedGame3; 
	public Sprite SelectedGame5;
	public GameObject Game3Object;
	public GameObject Game5Object;

	public AudioSource ac;
	public AudioClip ad;


	void Start () 
	{

        // Running this on every entry means each trip through mode selection begins a fresh tally.
        PlayerPrefs.DeleteKey("PlayerOneScore");
        PlayerPrefs.DeleteKey("PlayerTwoScore");
        PlayerPrefs.DeleteKey("DrawScore");

		if (PlayerPrefs.GetInt ("Sounds") == 1) 
		{
			ac.mute=true;

		} 
		else 
		{
			ac.mute=false;

		}
		Game3 ();
        MoPubAds.showAd(MoPubAds._interstitialOnStartId);
	}

	void Update ()
	{}
    
	
	public void Game3()
	{
		Description.text = Game3Description;
		Game3Object.GetComponent<Image> ().sprite = SelectedGame3;
		// The unchosen option shows its button's disabled sprite so it looks deselected.
		Game5Object.GetComponent<Image> ().sprite = Game5Object.GetComponent<Button> ().spriteState.disabledSprite;
        gameSelected = 1;

	}

	public void Game5()
	{
		Description.text = Game5Description;
		Game5Object.GetComponent<Image> ().sprite = SelectedGame5;
		Game3Object.GetComponent<Image> ().sprite = Game3Object.GetComponent<Button> ().spriteState.disabledSprite;
		gameSelected = 2;
	}


	public void Select()
	{
		ac.PlayOneShot (ad);
		Application.LoadLevel ("player_info");

	}
	public void Back()
	{
		ac.PlayOneShot (ad);
		Application.LoadLevel ("main_menu");

	}
	
}
