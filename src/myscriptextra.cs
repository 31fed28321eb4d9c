/*
 * Runs a two-player game on a five-by-five board where four equal marks in a line win. A cell
 * click marks the button through ChangeSprite and stores 1 or 2 in arr through a row entry method,
 * which starts one long call chain. Each link in that chain copies one line of arr into the
 * PlayerPrefs keys A0 to A4 and calls winCondition. The chain covers five rows, five columns, both
 * main diagonals and four four-cell diagonals, then ends with SwitchPlayer. Scores live in fields
 * across rounds, while PlayerPrefs also holds the player names and WhichPlayer, which picks who
 * moves first in the next round.
 */
using UnityEngine;
using UnityEngine.UI;

public class myscriptextra : MonoBehaviour {
	public Sprite Tick;
	public Sprite Cross;
	public Image EmptySprite;
	public Button[] AllButtons;
	public Text CurrentPlayer;
	public Text Player1Name;
	public Text Player2Name;
	/// <summary>
	/// Number of marks placed this round; 25 means the board is full, which the draw test in
	/// winCondition relies on.
	/// </summary>
	int count;
	public GameObject panelGame;
	public GameObject panelLast;
	bool isWin;
	public Text player1ScoreText;
	public Text player2ScoreText;
	public Text drawScoreText;
	int player1Score;
	int Player2Score;
	int drawScore;

	int twoterns;
	public Color color;
	int roundEnds;
	public Text playerWin;

	/// <summary>
	/// True while player 1 moves; it selects mark 1 and the Cross sprite, and it stays fixed
	/// through the whole check chain because SwitchPlayer runs only at the chain's end.
	/// </summary>
	bool player1Turn;

	/// <summary>
	/// Board as [row, column]: 0 is empty, 1 is player 1, 2 is player 2. The button index is
	/// row*5+column, so arr[2,3] matches AllButtons[13].
	/// </summary>
	int[,] arr = new int[5,5];
	// Use this for initialization
	void Start () {
		// Scores are fields, so when TryAgain calls Start they are kept and only redrawn.
		player1ScoreText.text = player1Score.ToString();
		player2ScoreText.text = Player2Score.ToString();
		drawScoreText.text = drawScore.ToString();
		resetEveryThing();
	}

	public void resetEveryThing () 
	{
		isWin = false;
		Player1Name.text = PlayerPrefs.GetString("Player1");
		Player2Name.text = PlayerPrefs.GetString("Player2");
		CurrentPlayer.text = PlayerPrefs.GetString("Player1")+" Turns";
		// winCondition flips WhichPlayer after each result, so the first mover alternates between
		// rounds; 1 means player 2 starts and any other value means player 1.
		if (PlayerPrefs.GetInt("WhichPlayer") == 1) {
			player1Turn = false;
			CurrentPlayer.text = PlayerPrefs.GetString("Player2")+" Turns";
		} 
		else {
			player1Turn = true;
		}
		CurrentPlayer.gameObject.SetActive(true);
		// arrayLength is 0 until this runs, and every line check loops up to it, so no check
		// copies anything before a reset.
		arrayLength = 5;
		arr[0,0] = 0;
		arr[0,1] = 0;
		arr[0,2] = 0;
		arr[0,3] = 0;
		arr[0,4] = 0;
		arr[1,0] = 0;
		arr[1,1] = 0;
		arr[1,2] = 0;
		arr[1,3] = 0;
		arr[1,4] = 0;
		arr[2,0] = 0;
		arr[2,1] = 0;
		arr[2,2] = 0;
		arr[2,3] = 0;
		arr[2,4] = 0;
		arr[3,0] = 0;
		arr[3,1] = 0;
		arr[3,2] = 0;
		arr[3,3] = 0;
		arr[3,4] = 0;
		arr[4,0] = 0;
		arr[4,1] = 0;
		arr[4,2] = 0;
		arr[4,3] = 0;
		arr[4,4] = 0;
		for(int i =0;i < AllButtons.Length;i++)
		{
			AllButtons[i].GetComponent<Image>().sprite = EmptySprite.sprite;
			AllButtons[i].interactable = true;
			AllButtons[i].GetComponent<Animator>().enabled = false;

		}
		// count and roundEnds start over each round, and isWin was cleared above, so the draw test
		// and the tallies work again.
		count = 0;
		roundEnds = 0;
	}

	public void Exit()
	{
		Application.Quit();
	}


	void onEnable () {
		Player1Name.text = PlayerPrefs.GetString("Player1");
		Player2Name.text = PlayerPrefs.GetString("Player2");
		CurrentPlayer.text = PlayerPrefs.GetString("Player1")+" Turns";

	}

	/// <summary>
	/// Returns from the result panel to the board; Start redraws the kept scores and resets the
	/// board, so scores add up across rounds.
	/// </summary>
	public void TryAgain()
	{
		panelLast.SetActive(false);
		panelGame.SetActive(true);
		Start();
	}


	/// <summary>
	/// val is the AllButtons index. Turning the button off stops a cell from being marked twice,
	/// which would otherwise add to count twice and throw off the 25 that means a full board.
	/// </summary>
	public void ChangeSprite(int val)
	{
		if (player1Turn) {
			AllButtons[val].GetComponent<Image>().sprite = Cross;
			AllButtons[val].interactable = false;
		}
		else
		{
			AllButtons[val].GetComponent<Image>().sprite = Tick;
			AllButtons[val].interactable = false;
		}
	}

	/// <summary>
	/// val is the column, 0 to 4, in the top row; a value outside that range throws
	/// IndexOutOfRangeException. The mark is written before onClickEvent so the checks see it.
	/// </summary>
	public void FirstRowEntry(int val)
	{
		if (player1Turn) {
			arr[0,val] = 1;
		} else {
			arr[0,val] = 2;
		}
		onClickEvent();
	}
	
	public void SecondRowEntry(int val)
	{
		if (player1Turn) {
			arr[1,val] = 1;
		} else {
			arr[1,val] = 2;
		}
		onClickEvent();
	}
	
	public void ThirdRowEntry(int val)
	{
		if (player1Turn) {
			arr[2,val] = 1;
		} else {
			arr[2,val] = 2;
		}
		onClickEvent();
	}
	
	public void FourthRowEntry(int val)
	{
		if (player1Turn) {
			arr[3,val] = 1;
		} else {
			arr[3,val] = 2;
		}
		onClickEvent();
	}
	
	public void FifthRowEntry(int val)
	{
		if (player1Turn) {
			arr[4,val] = 1;
		} else {
			arr[4,val] = 2;
		}
		onClickEvent();
	}

	/// <summary>
	/// Runs last in the check chain, so every winCondition call during a click still judges the
	/// player who just moved.
	/// </summary>
	public void SwitchPlayer()
	{
		if (player1Turn) {
			player1Turn = false;
			CurrentPlayer.text = PlayerPrefs.GetString("Player2")+" Turns";
		} else {
			player1Turn = true;
			CurrentPlayer.text = PlayerPrefs.GetString("Player1")+" Turns";

		}
	}

	public void StartOver()
	{
		// Reloading the scene rebuilds this component, so the scores held in fields go back to 0.
		Application.LoadLevel(Application.loadedLevel);
	}

	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Reached through Invoke two seconds after a win.
	/// </summary>
	public void GameEnd()
	{
		panelLast.SetActive(true);
		panelGame.SetActive(false);
	}

	/// <summary>
	/// Tests the five cells held in PlayerPrefs keys A0 to A4. Four equal marks at positions 0 to 3
	/// or 1 to 4 win. Mark 1 is the player for whom player1Turn is true, shown as Cross and
	/// credited to Player1; mark 2 is the other.
	/// </summary>
	public void winCondition(int val)
	{
		Debug.Log("1 "+PlayerPrefs.GetInt("A0"));
		Debug.Log("2 "+PlayerPrefs.GetInt("A1"));
		Debug.Log("3 "+PlayerPrefs.GetInt("A2"));
		Debug.Log("4 "+PlayerPrefs.GetInt("A3"));
		Debug.Log("5 "+PlayerPrefs.GetInt("A4"));

		// Only the mover's mark is tested, because only the newest mark can complete a line.
		if (player1Turn) {
			if (PlayerPrefs.GetInt("A0") == 1 && PlayerPrefs.GetInt("A1") == 1 && PlayerPrefs.GetInt("A2") == 1 && PlayerPrefs.GetInt("A3") == 1 ||
				PlayerPrefs.GetInt("A1") == 1 && PlayerPrefs.GetInt("A2") == 1 && PlayerPrefs.GetInt("A3") == 1 && PlayerPrefs.GetInt("A4") == 1 ) 
			{
				Debug.Log("Player 1 Wins");

				playerWin.text = PlayerPrefs.GetString("Player1")+" Wins";
					// If a click completes several lines, GameEnd is scheduled once for each line.
					Invoke("GameEnd",2f);

				isWin = true;
				allButtonFalse();
				// One click can complete several lines, and a draw check follows, so roundEnds makes
				// sure only the first result in a round adds to a tally.
				roundEnds++;
				if(roundEnds == 1){
					player1Score++;
					if (PlayerPrefs.GetInt("WhichPlayer") == 0) {
						PlayerPrefs.SetInt("WhichPlayer",1);
					}
					else {
						PlayerPrefs.SetInt("WhichPlayer",0);
					}
				}
				CurrentPlayer.gameObject.SetActive(false);
				player1ScoreText.text = player1Score.ToString();
				// Every cell holding mark 1 starts its animation, not only the winning four; row
				// i, column j maps to AllButtons[5*i+j].
				for (int i =0;i < arrayLength;i++)
				{
					for (int j=0; j < arrayLength;j++)
					{
						if (arr[i,j] == 1)
						{
							Debug.Log("Row "+i +" Column "+j);
							if (i == 0)
							{
								AllButtons[j].GetComponent<Animator>().enabled = true;
							}
							else if (i == 1)
							{
								AllButtons[5+j].GetComponent<Animator>().enabled = true;
							}
							else if (i == 2)
							{
								AllButtons[10+j].GetComponent<Animator>().enabled = true;
							}
							else if (i == 3)
							{
								AllButtons[15+j].GetComponent<Animator>().enabled = true;
							}
							else if (i == 4)
							{
								AllButtons[20+j].GetComponent<Animator>().enabled = true;
							}
						}
					}
				}
			}
		}else if (PlayerPrefs.GetInt("A0") == 2 && PlayerPrefs.GetInt("A1") == 2 && PlayerPrefs.GetInt("A2") == 2 && PlayerPrefs.GetInt("A3") == 2 ||
				  PlayerPrefs.GetInt("A1") == 2 && PlayerPrefs.GetInt("A2") == 2 && PlayerPrefs.GetInt("A3") == 2 && PlayerPrefs.GetInt("A4") == 2 ) {

			Debug.Log("Player 2 Wins");

			playerWin.text = PlayerPrefs.GetString("Player2")+" Wins";
			Invoke("GameEnd",2f);

			isWin = true;
			allButtonFalse();
			roundEnds++;
			if(roundEnds == 1){
				Player2Score++;
				if (PlayerPrefs.GetInt("WhichPlayer") == 0) {
					PlayerPrefs.SetInt("WhichPlayer",1);
				}
				else {
					PlayerPrefs.SetInt("WhichPlayer",0);
				}
			}
			player2ScoreText.text = Player2Score.ToString();
			CurrentPlayer.gameObject.SetActive(false);
			for (int k =0;k < arrayLength;k++)
			{
				for (int j=0; j < arrayLength;j++)
				{
					if (arr[k,j] == 2)
					{
						Debug.Log("Row "+k +" Column "+j);
						if (k == 0)
						{
							AllButtons[j].GetComponent<Animator>().enabled = true;
						}
						else if (k == 1)
						{
							AllButtons[5+j].GetComponent<Animator>().enabled = true;
						}
						else if (k == 2)
						{
							AllButtons[10+j].GetComponent<Animator>().enabled = true;
						}
						else if (k == 3)
						{
							AllButtons[15+j].GetComponent<Animator>().enabled = true;
						}
						else if (k == 4)
						{
							AllButtons[20+j].GetComponent<Animator>().enabled = true;
						}
					}
				}
			}
		}
		// The draw is judged at the last line check, 11, once every line has been tested.
		if (count == 25 && !isWin && val == 11)
		{
			roundEnds++;
			if(roundEnds == 1){
				drawScore++;
				if (PlayerPrefs.GetInt("WhichPlayer") == 0) {
					PlayerPrefs.SetInt("WhichPlayer",1);
				}
				else {
					PlayerPrefs.SetInt("WhichPlayer",0);
				}
			}
			drawScoreText.text = drawScore.ToString();
			playerWin.text = "Game Draw";
			// A draw switches panels at once, with no two-second delay.
			panelLast.SetActive(true);
			panelGame.SetActive(false);

			CurrentPlayer.gameObject.SetActive(false);
		}

	}
	/// <summary>
	/// Line cursors kept between calls: i walks rows, m walks columns, n and k walk the main
	/// diagonal, and o walks the other main diagonal. Each is cleared after use, so the next click
	/// starts again at 0.
	/// </summary>
	int i,k,m,n,o;
	int a,b,c;
	int arrayLength;
	/// <summary>
	/// Entry point of the check chain, run once per click. The five row links each copy row i into
	/// A0 to A4 and advance i, so starting from 0 they test rows 0 to 4 in turn.
	/// </summary>
	public void onClickEvent() {
		count++;
		if (i < arrayLength) {
			for (int j = 0; j < arrayLength; j++) {
					PlayerPrefs.SetInt("A"+j,arr[i,j]);
			
			}
			i++;
		}
		winCondition(0);
		onClickEvent2nd ();
		
	}
	
	public void onClickEvent2nd() {
		if (i < arrayLength) {
			for (int j = 0; j < arrayLength; j++) {
				PlayerPrefs.SetInt("A"+j,arr[i,j]);
				
			}
			i++;
		}
		winCondition(1);
		onClickEvent3rd ();
	}
	public void onClickEvent3rd() {
		if (i < arrayLength) {
			for (int j = 0; j < arrayLength; j++) {
				PlayerPrefs.SetInt("A"+j,arr[i,j]);
				
			}
			i++;
		}
		winCondition(2);
		onClickEvent4th ();
	}
	public void onClickEvent4th ()
	{
		if (i < arrayLength) {
			for (int j = 0; j < arrayLength; j++) {
				PlayerPrefs.SetInt("A"+j,arr[i,j]);
				
			}
			i++;
		}
		winCondition(2);
		onClickEvent5th ();
	}

	public void onClickEvent5th ()
	{
		if (i < arrayLength) {
			for (int j = 0; j < arrayLength; j++) {
				PlayerPrefs.SetInt("A"+j,arr[i,j]);
				
			}
			i++;
		}
		winCondition(2);
		// onClickEvent2 runs the rest of the chain before i is cleared, so i stays at 5 during the
		// column and diagonal checks.
		onClickEvent2();
		i=0;
	}
	
	public void onClickEvent2() {
		if (m < arrayLength) {
			for (int j = 0; j < arrayLength; j++) {
				// arr[j, m] walks down column m.
				PlayerPrefs.SetInt("A"+j,arr[j,m]);
				
			}
			m++;
		}
		winCondition(3);
		onClickEvent22nd();
	}
	
	public void onClickEvent22nd() {
		
		if (m < arrayLength) {
			for (int j = 0; j < arrayLength; j++) {
				PlayerPrefs.SetInt("A"+j,arr[j,m]);
				
			}
			m++;
		}
		winCondition(4);
		onClickEvent23rd();
	}
	public void onClickEvent23rd() {
		if (m < arrayLength) {
			for (int j = 0; j < arrayLength; j++) {
				PlayerPrefs.SetInt("A"+j,arr[j,m]);
				
			}
			m++;
		}
		winCondition(5);
		onClickEvent24th();
		
	}
	public void onClickEvent24th ()
	{
		if (m < arrayLength) {
			for (int j = 0; j < arrayLength; j++) {
				PlayerPrefs.SetInt("A"+j,arr[j,m]);
				
			}
			m++;
		}
		winCondition(5);
		onClickEvent25th ();
	}
	public void onClickEvent25th()
	{
		if (m < arrayLength) {
			for (int j = 0; j < arrayLength; j++) {
				PlayerPrefs.SetInt("A"+j,arr[j,m]);
				
			}
			m++;
			// m is cleared inside the branch, right after the fifth column is copied.
			m=0;
		}
		winCondition(5);
		onClickEventCross ();
	}
	
	
	/// <summary>
	/// n and k rise together, so A0 to A4 receive arr[0,0], arr[1,1] and so on up to arr[4,4].
	/// </summary>
	public void onClickEventCross() {
		
		if (n < arrayLength) {
			if (k < arrayLength) {
				for (int j = 0; j < arrayLength; j++) {
					PlayerPrefs.SetInt ("A"+j, arr [n,k]);
					n++;
					k++;
					
				}
				
			}
			n=0;
			k=0;
		}
		winCondition(6);
		onClickEvent2ndCross ();
	}
	
	public void onClickEvent2ndCross() {
		// With k starting at 4 and o at 0, the copied cells are arr[0,4], arr[1,3], arr[2,2],
		// arr[3,1], arr[4,0].
		k = arrayLength - 1;
		if (o < arrayLength) {
			if (k >= 0 ) {
				for (int j = 0; j < arrayLength; j++) {
					PlayerPrefs.SetInt ("A"+j, arr [o,k]);
					o++;
					k--;
					
				}
			}
			
		}
		o=0;
		k=0;
		winCondition (7);
		onClickEvent3rdCross ();
	}
	
	/// <summary>
	/// Copies the four-cell line arr[0,3], arr[1,2], arr[2,1], arr[3,0] into A0 to A3.
	/// </summary>
	public void onClickEvent3rdCross() {
		a = arrayLength - 2;
		b = 0;
		if (b < arrayLength) {
			if (a >= 0) {
				for (int j = 0; j < arrayLength - 1; j++) {
					PlayerPrefs.SetInt ("A"+j, arr [b,a]);
					b++;
					a--;
					
				}
				
			}
			
		}
		// Setting A4 to 0 keeps the positions 1 to 4 test from passing, so this line wins only
		// when all four copied cells match.
		PlayerPrefs.SetInt ("A4", 0);
		a=0;
		b=0;
		winCondition (8);
		onClickEvent4thCross ();	
		
	}
	
	/// <summary>
	/// Copies arr[0,1], arr[1,2], arr[2,3], arr[3,4] into A0 to A3.
	/// </summary>
	public void onClickEvent4thCross() {
		a = 1;
		b = 0;
		if (b < arrayLength) {
			if (a >= 0) {
				for (int j = 0; j < arrayLength-1 ; j++) {
					PlayerPrefs.SetInt ("A"+j, arr [b,a]);
					b++;
					a++;
					
				}
				
			}
			
		}
		PlayerPrefs.SetInt ("A4", 0);
		a=0;
		b=0;
		winCondition (9);
		onClickEvent5thCross ();
	}
	
	/// <summary>
	/// Copies arr[4,1], arr[3,2], arr[2,3], arr[1,4] into A0 to A3.
	/// </summary>
	public void onClickEvent5thCross() {
		a = 4;
		b = 1;
		if (b < arrayLength) {
			if (a >= 0) {
				for (int j = 0; j < arrayLength-1; j++) {
					PlayerPrefs.SetInt ("A"+j, arr [a,b]);
					b++;
					a--;
					
				}
				
			}
			
		}
		PlayerPrefs.SetInt ("A4", 0);
		a=0;
		b=0;
		winCondition (10);
		onClickEvent6thCross ();
	}
	
	/// <summary>
	/// Copies arr[4,3], arr[3,2], arr[2,1], arr[1,0]; its check passes 11, the value the draw test
	/// waits for.
	/// </summary>
	public void onClickEvent6thCross() {
		a = 4;
		b = 3;
		if (b < arrayLength) {
			if (a >= 0) {
				for (int j = 0; j < arrayLength-1; j++) {
					PlayerPrefs.SetInt ("A"+j, arr [a,b]);
					b--;
					a--;
					
				}
				
			}
			
		}
		PlayerPrefs.SetInt ("A4", 0);
		a=0;
		b=0;
		winCondition (11);
		SwitchPlayer();
	}


	/// <summary>
	/// Disables every board button so no more marks can be placed after a win.
	/// </summary>
	void allButtonFalse() {
		for (int i = 0;i<AllButtons.Length;i++) {
			AllButtons[i].interactable = false;
		}
	}
}
