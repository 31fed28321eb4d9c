/*
 * Waits three seconds, then loads main_menu.
 */
using UnityEngine;

public class SplashScreen : MonoBehaviour 
{

	void Start () 
	{
		Invoke ("LoadNextLevel", 3.0f);
	}

	private void LoadNextLevel()
	{
		Application.LoadLevel ("main_menu");
	}
}
