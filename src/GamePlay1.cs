using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Per-turn countdown for the large board. It works like GamePlay, but restarts at 16 and warns
/// below 5 seconds.
/// </summary>
public class GamePlay1 : MonoBehaviour 
{
    public AudioSource timmer;
    public AudioSource failed;
    public bool timmmmer;
	public GameObject panels;
	public float times;
	public Text TimerText;
	public TwodArray1 tdarr;
	public bool delay;
	public GameObject TimeUpDialogue;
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
				// 16 so the display reads 00:15 once counting resumes after the 2-second pause.
				times = 16f;
				tdarr.checkForEmpty ();
                        timmer.Stop();
				timmmmer = true;
				delay=true;
                       failed.Play();
				TimeUpDialogue.SetActive (true);
				TimeUpDialogue.GetComponent<Animator> ().enabled = true;
				Invoke ("ResetTimingDelay", 2f);
				
				
				
			
			
			
		}
        // timmmmer is set back to true when a countdown starts again (time up, ResetTime, a turn or
        // round ending). That keeps the warning to one play per countdown.
        if (times < 5 && timmmmer)
          {
            timmer.Play ();
            timmmmer = false;
          }
	}
	
	public void ResetTime()
	{
		times=16f;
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

			int minutes = Mathf.FloorToInt (times / 60f);
			int seconds = Mathf.FloorToInt (times - minutes * 60);

			// The format index 00 is just 0. For example, 75.4 seconds shows as 01:15.
			TimerText.text = string.Format ("{00:00}:{1:00}", minutes, seconds);
		}
	    }
	}
}
