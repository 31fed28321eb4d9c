/*
 * Counts each turn down from 11 seconds and shows the time as mm:ss. Each frame, TimeUp subtracts
 * the frame time unless tdarr.gameEnd or delay is set. Below 1 second the clock resets,
 * tdarr.checkForEmpty runs, and the failure sound and time-up dialogue start. ResetTimingDelay
 * clears them two seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class GamePlay : MonoBehaviour
{
	public GameObject panels;
	public AudioSource failed;
	public float times;
	public Text TimerText;
	public TwodArray tdarr;
	public bool delay;
	public GameObject TimeUpDialogue;
	public AudioSource timmer;
	public bool timmmmer;
    void Start () 
	{
		panels.SetActive(true);
        timmmmer = true;
	}
	
	
	// Update is called once per frame
	void Update () 
	{
		TimeUp ();
		if (times<1) 
		{
					times = 11f;
				timmmmer = true;
					tdarr.checkForEmpty ();
                timmer.Stop(); 

				failed.Play ();
					delay=true;
					TimeUpDialogue.SetActive (true);
					TimeUpDialogue.GetComponent<Animator> ().enabled = true;
					Invoke ("ResetTimingDelay", 2f);
	
		}
        // The warning plays once when a countdown drops under 4 seconds. timmmmer stays false
        // until a time-up or ResetTime sets it again.
        if (times < 4 && timmmmer)
        {
            timmer.Play ();
            timmmmer = false;
        }
	}

	
	public void ResetTime()
	{
		times=11f;
		// A new turn gets its own warning; one still playing stops.
		timmmmer = true;
		timmer.Stop ();
		Invoke ("ResetTimingDelay", 2f);
	}
	void ResetTimingDelay()
	{
		failed.Stop ();
		TimeUpDialogue.SetActive (false);
		delay=false;
	}
	
	public void TimeUp()
	{
		if (!tdarr.gameEnd) 
		{
		if(!delay)
		{
			times -= Time.deltaTime;
			
			// For example, times of 10.7 gives minutes 0 and seconds 10, shown as "00:10".
			int minutes = Mathf.FloorToInt (times / 60f);
			int seconds = Mathf.FloorToInt (times - minutes * 60);
			
			TimerText.text = string.Format ("{00:00}:{1:00}", minutes, seconds);
		}
	    }
	}
}
