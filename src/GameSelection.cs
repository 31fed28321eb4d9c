using UnityEngine;

public class GameSelection : MonoBehaviour
{
	public GameObject Game3;
	public GameObject Game5;
	public GameObject SelectionPanel;
	/// <summary>
	/// 1 means Game3 was started, 2 means Game5. It is static, so it outlives this object.
	/// </summary>
	public static int games;
	// Use this for initialization

	void Start () 
	{
	
	}

    public void Game3Start()
	{
		SelectionPanel.SetActive (false);
		Game3.SetActive (true);
		games=1;
    }
	public void Game5Start()
	{

		SelectionPanel.SetActive (false);
		Game5.SetActive (true);
		games = 2;
    }
    

	// Update is called once per frame
	void Update () {
	}

}
