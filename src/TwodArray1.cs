/*
 * Runs a two-player five-by-five game in which four equal marks in a row, column or diagonal win.
 * A mark is shown on its button by ChangeSprite and stored in arr by one of the five row entry
 * methods. The row entry then starts a fixed chain of sixteen scan methods. Each scan copies one
 * board line into the PlayerPrefs keys A0 to A4 and calls winCondition with that line's number
 * from 0 to 15. winCondition scores a match, lights the matched buttons and schedules the result
 * panel; the chain ends by passing the turn if nobody won and by testing for a full board, while
 * Update blocks clicks whenever gp.delay is set.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Controller for the 5x5 board. Each cell in arr is 0 for empty, 1 for the player who moves while
/// player1Turn is true, or 2 for the other player. A button's index in AllButtons is row * 5 +
/// column, so row 2, column 3 is button 13.
/// </summary>
public class TwodArray1 : MonoBehaviour {

	/// <summary>
	/// Plays the one-shot sounds: ad for the menu and reset buttons, ad1 and ad2 for turn changes.
	/// </summary>
	public AudioSource ac;
	/// <summary>
	/// timer, failed and completelevel are muted or unmuted together with ac in Start; in this
	/// class only completelevel is played, by GameEnd, and stopped again by resetEveryThing.
	/// </summary>
	public AudioSource timer;
	public AudioSource failed;
	public AudioSource completelevel;
	/// <summary>
	/// Button click sound played by Exit, ResetGame, TryAgain and StartOver.
	/// </summary>
	public AudioClip ad;
	/// <summary>
	/// Played by SwitchPlayer when the turn passes from the player1Turn == true player to the
	/// other.
	/// </summary>
	public AudioClip ad1;
	/// <summary>
	/// Played by SwitchPlayer when the turn passes back to the player1Turn == true player.
	/// </summary>
	public AudioClip ad2;

	/// <summary>
	/// Board state indexed arr[row, column]. The row entry methods write it, the scan methods read
	/// it, and resetEveryThing is the only place a cell goes back to 0.
	/// </summary>
	private int[,] arr = new int[5,5];

	/// <summary>
	/// Scan cursors: i picks the row, m the column, n and k walk the long diagonal, o and k the
	/// long anti-diagonal, and a and b the four-cell diagonals. The links that use i, m, n, k and o
	/// reset them to 0 when done, so each click starts every scan from the first cell.
	/// </summary>
	private int i = 0,k=0,m=0,n=0,o=0,a=0,b=0,c = 0;

	/// <summary>
	/// Side length read by every scan loop; it stays 0 until resetEveryThing sets it to 5.
	/// </summary>
	private int arrayLength;
	//row and colomns 

	public Sprite Tick;
	/// <summary>
	/// Cross marks the cells of the player1Turn == true player and Tick the other player's;
	/// EmptySprite is put back on every button at reset.
	/// </summary>
	public Sprite Cross,EmptySprite;
	/// <summary>
	/// Expected to hold 25 buttons in row-major order, since winCondition lights fixed indices up
	/// to 24 and GameDraw waits for count to reach 25.
	/// </summary>
	public Button[] AllButtons;

	/// <summary>
	/// CurrentPlayer is hidden on a draw and shown again at reset; the name labels are filled from
	/// the saved Player1 and Player2 strings.
	/// </summary>
	public Text CurrentPlayer,Player1Name,Player2Name;

	/// <summary>
	/// Marks placed this round. It rises once per click in onClickEvent and GameDraw compares it
	/// with 25.
	/// </summary>
	private int count=0;

	/// <summary>
	/// panelLast is the result panel: a draw shows it at once, a win two seconds later through
	/// GameEnd, and TryAgain hides it.
	/// </summary>
	public GameObject panelGame, panelLast;
	/// <summary>
	/// Set by winCondition on a match. It keeps SwitchPlayer from running at the end of the chain
	/// and keeps GameDraw from treating a full board as a draw.
	/// </summary>
	private bool isWin=false;

	public Text player1ScoreText,player2ScoreText,drawScoreText;
	/// <summary>
	/// Scores live only in these fields. Start and TryAgain redisplay them without clearing them,
	/// so they carry across rounds.
	/// </summary>
	private int player1Score=0,Player2Score=0,drawScore=0,twoterns=0;
	/// <summary>
	/// Holds the turn timer: the code stops gp.timmer and sets gp.timmmmer on each turn change,
	/// win, draw and ResetGame, calls gp.ResetTime on reset, and reads gp.delay every frame.
	/// </summary>
	public GamePlay1 gp;
	//win draw
	public bool gameEnd=false;

	/// <summary>
	/// The player to move gets the active name box sprite and the other player the inactive one,
	/// both at reset and in SwitchPlayer.
	/// </summary>
	public Sprite Player1Sprite,Player2Sprite,Player1SpriteInactive,Player2SpriteInactive;
	public Image Player1NameBox,Player2NameBox;
	/// <summary>
	/// Tint written back to every button by resetEveryThing.
	/// </summary>
	public Color color;

	/// <summary>
	/// Counts win or draw detections this round. One move can complete several lines and each match
	/// raises it again, so scores and the WhoseTurn flip happen only when it first reaches 1.
	/// </summary>
	private int roundEnds;
	/// <summary>
	/// Result text: the winner's saved name followed by " Wins", or "Game Draw".
	/// </summary>
	public Text playerWin;

	/// <summary>
	/// Shows the kept scores, applies the saved sound setting and starts a fresh round. TryAgain
	/// calls it again, so everything here runs again on each replay.
	/// </summary>
	void Start () 
	{
		player1ScoreText.text =player1Score.ToString();
		player2ScoreText.text = Player2Score.ToString ();
		drawScoreText.text =  drawScore.ToString();

        // A saved Sounds value of 1 mutes all four sources; any other value, including the 0 that
        // GetInt returns for a key never saved, leaves them audible.
        if (PlayerPrefs.GetInt("Sounds") == 1)
        {
            ac.mute = true;
			timer.mute = true;
			failed.mute = true;
			completelevel.mute = true;
        }
				else {
		ac.mute = false;
			timer.mute = false;
			failed.mute = false;
			completelevel.mute = false;
				}

		// The board, turn and button setup is shared with ResetGame through resetEveryThing.
		resetEveryThing ();

	}

	/// <summary>
	/// Clears one round: it stops the win sound, resets the timer, drops a pending result panel,
	/// picks the starting player, empties the board and buttons, and zeroes count and roundEnds.
	/// Scores and the scan cursors are left alone; the cursors are already back at 0 after every
	/// completed scan chain.
	/// </summary>
	public void resetEveryThing(){

		// Hides the banner ad through the ad library's static call.
		MoPubAds.hideBanner ();

		completelevel.Stop ();
		gp.ResetTime ();
		gameEnd = false;
				isWin = false;
		// A win's GameEnd still waiting on its two seconds would cover the new round.
		CancelInvoke ("GameEnd");
		CurrentPlayer.gameObject.SetActive (true);
		// Names are reread from PlayerPrefs on every reset.
		Player1Name.text = PlayerPrefs.GetString ("Player1");
		Player2Name.text = PlayerPrefs.GetString ("Player2");

		// On a win or a draw, WhoseTurn is flipped. Reading it here makes the starting player
		// alternate between rounds. A value of 0 means the player1Turn == true player (value 1,
		// Cross) starts.
		if (PlayerPrefs.GetInt ("WhoseTurn") == 0) {
			player1Turn = true;
			Player1NameBox.sprite = Player1Sprite;
			Player2NameBox.sprite = Player2SpriteInactive;
		} else {
			player1Turn = false;
			Player2NameBox.sprite = Player2Sprite;
			Player1NameBox.sprite = Player1SpriteInactive;
		}

		// Set here and not at declaration, so the scan loops see 5 only from the first reset on.
		arrayLength = 5;

		// All 25 cells go back to 0, the empty value that neither player's win test matches.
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

		// Every button gets its empty look and tint, becomes clickable again and has its Animator
		// switched off, which stops any animation winCondition enabled on a winning line.
		for (int i = 0; i < AllButtons.Length; i++) 
		{
			AllButtons [i].GetComponent<Image> ().sprite = EmptySprite;
			AllButtons[i].GetComponent<Image> ().color = color;
			AllButtons [i].interactable = true;
			AllButtons [i].GetComponent<Animator> ().enabled = false;
		}

		// roundEnds goes back to 0 so the next round can score once again.
		count = 0;
		roundEnds = 0;

	}

	/// <summary>
	/// Plays the click sound and loads the main_menu scene with Application.LoadLevel.
	/// </summary>
	public void Exit()
	{
		ac.PlayOneShot (ad);
					Application.LoadLevel ("main_menu");
	}

	/// <summary>
	/// Restarts the round mid-play: it stops the turn timer with the same two gp calls used on a
	/// turn change, then calls resetEveryThing, keeping the scores.
	/// </summary>
	public void ResetGame()
	{
		ac.PlayOneShot (ad);
		gp.timmer.Stop ();
		gp.timmmmer = true;
		resetEveryThing ();
	}

	void onEnable()
	{
		// Fills both name labels and sets the turn label to the saved Player1 name followed by "
		// Turns".
		Player1Name.text = PlayerPrefs.GetString ("Player1");
		Player2Name.text = PlayerPrefs.GetString ("Player2");
		CurrentPlayer.text = PlayerPrefs.GetString ("Player1") + " Turns";
	}

	/// <summary>
	/// Hides the result panel and reruns Start, which redisplays the kept scores, rereads the sound
	/// setting and resets the board. The starting player comes from WhoseTurn, which was already
	/// flipped when the round ended.
	/// </summary>
	public void TryAgain()
	{
		ac.PlayOneShot (ad);
		panelLast.SetActive (false);
		Start ();
	}

	/// <summary>
	/// This sets the clicked button's sprite from the current player1Turn value and locks the
	/// button. It must run before the row entry for the same click, because that entry's scan chain
	/// ends by switching the player.
	/// </summary>
	public void ChangeSprite(int val)
	{
		// Setting interactable to false keeps a cell from being clicked twice. Update only toggles
		// the Button component's enabled flag, so this lock survives the gp.delay pauses and count
		// can reach 25 only once every cell holds a mark.
		if (player1Turn) 
		{
			AllButtons [val].GetComponent<Image> ().sprite = Cross;
			AllButtons [val].interactable = false;
		} 
		else 
		{
			AllButtons [val].GetComponent<Image> ().sprite = Tick;
			AllButtons [val].interactable = false;
		}
	}

	/// <summary>
	/// Stores the mover's value, 1 or 2, at row 0 and column val, then runs the whole scan chain.
	/// val must be 0 to 4; it is the column, and the button with index val shows this cell.
	/// </summary>
	public void FirstRowEntry(int val)
	{
		if (player1Turn) {
			arr [0,val] = 1;
		} 
		else {
			arr [0,val] = 2;
		}

		// The chain reads arr, so it has to start after the value above is written.
		onClickEvent ();

	}
	/// <summary>
	/// Same as FirstRowEntry for row 1; column val is shown by button 5 + val.
	/// </summary>
	public void SecondRowEntry(int val)
	{
		if (player1Turn) {
			arr [1,val] = 1;
		} 
		else {
			arr [1,val] = 2;
		}

		onClickEvent ();
	}
	/// <summary>
	/// Same as FirstRowEntry for row 2; column val is shown by button 10 + val, so val 3 is button
	/// 13.
	/// </summary>
	public void ThirdRowEntry(int val)
	{
		if (player1Turn) {
			arr [2,val] = 1;
		} 
		else {
			arr [2,val] = 2;
		}

		onClickEvent ();
	}
	/// <summary>
	/// Same as FirstRowEntry for row 3; column val is shown by button 15 + val.
	/// </summary>
	public void FourthRowEntry(int val)
	{
		if (player1Turn) {
			arr [3,val] = 1;
		} 
		else {
			arr [3,val] = 2;
		}

		onClickEvent ();
	}
	/// <summary>
	/// Same as FirstRowEntry for row 4; column val is shown by button 20 + val.
	/// </summary>
	public void FifthRowEntry(int val)
	{
		if (player1Turn) {
			arr [4,val] = 1;
		}
		else {
			arr [4,val] = 2;
		}

		onClickEvent ();
	}

	/// <summary>
	/// True while the mover writes 1 and shows Cross. It is set from WhoseTurn at reset, flipped by
	/// SwitchPlayer and SwitchPlayer1, and read by ChangeSprite, the row entries and winCondition.
	/// </summary>
	bool player1Turn;

	/// <summary>
	/// This ends a turn. It stops the turn timer, flips the mover, swaps the highlighted name box,
	/// and plays the sound for the player who moves next. It is called at the very end of every
	/// scan that finds no win, after the win checks, so winCondition still sees the player who
	/// just moved.
	/// </summary>
	public void SwitchPlayer()
	{
		// The same pair of gp calls also runs on a win, a draw and ResetGame.
		gp.timmer.Stop ();
		gp.timmmmer = true;
		if (player1Turn) {
			player1Turn = false;
						Player2NameBox.sprite = Player2Sprite;
						Player1NameBox.sprite = Player1SpriteInactive;
						ac.PlayOneShot (ad1);
		} else {
			player1Turn = true;
						Player1NameBox.sprite = Player1Sprite;
						Player2NameBox.sprite = Player2SpriteInactive;
						ac.PlayOneShot (ad2);
		}
	}
	/// <summary>
	/// Flips the mover and the name box sprites like SwitchPlayer, but leaves the timer alone and
	/// plays no sound. checkForEmpty is its only caller in this class.
	/// </summary>
	public void SwitchPlayer1()
	{
		if (player1Turn) {
			player1Turn = false;
						Player2NameBox.sprite = Player2Sprite;
						Player1NameBox.sprite = Player1SpriteInactive;
		}
		else {
			player1Turn = true;
						Player1NameBox.sprite = Player1Sprite;
						Player2NameBox.sprite = Player2SpriteInactive;
		}
	}

	/// <summary>
	/// Deletes the saved PlayerOneScore, PlayerTwoScore and DrawScore keys, then loads main_menu.
	/// This class never reads those keys, and its own score fields are not touched here.
	/// </summary>
	public void StartOver()
	{
		ac.PlayOneShot (ad);
		
		PlayerPrefs.DeleteKey ("PlayerOneScore");
		PlayerPrefs.DeleteKey ("PlayerTwoScore");
		PlayerPrefs.DeleteKey ("DrawScore");
		
					Application.LoadLevel ("main_menu");
	}

	/// <summary>
	/// Each frame the Button components follow gp.delay: disabled while it is true, enabled
	/// otherwise. Only the component's enabled flag changes, so the interactable state set by
	/// ChangeSprite and allButtonFalse is kept.
	/// </summary>
	void Update()
	{
		if (gp.delay) {

			for (int i = 0; i < AllButtons.Length; i++)
				AllButtons [i].GetComponent<Button> ().enabled = false;

		} else {
			for (int i = 0; i < AllButtons.Length; i++)
				AllButtons [i].GetComponent<Button> ().enabled = true;
		}
	}
	
	
	/// <summary>
	/// Called by name through Invoke two seconds after a win, and cancelled by name in
	/// resetEveryThing, so a rename must change both strings too.
	/// </summary>
	public void GameEnd()
	{
		panelLast.SetActive (true);
		completelevel.Play ();
	}
	/// <summary>
	/// Called once at the end of each scan chain. It acts only when all 25 marks are down and the
	/// chain found no win; a 25th mark that completes a line is scored as a win instead.
	/// </summary>
	public void GameDraw()
	{
		if (count == 25 && !isWin)
		{
			roundEnds++;
			gp.timmer.Stop ();
			gp.timmmmer = true;
			gameEnd=true;
			// roundEnds guards the draw score the same way it guards the win scores.
			if(roundEnds == 1)
			{
				drawScore++;
			}
			drawScoreText.text = drawScore.ToString ();
			playerWin.text = "Game Draw";
				// Unlike a win, the result panel appears at once, with no GameEnd delay.
				panelLast.SetActive (true);
				CurrentPlayer.gameObject.SetActive (false);
			// The next round's starting player is flipped, as on a win, so a draw also alternates
			// who starts.
			if (PlayerPrefs.GetInt ("WhoseTurn") == 0) {
				PlayerPrefs.SetInt ("WhoseTurn",1);
			}
			else {
				PlayerPrefs.SetInt ("WhoseTurn",0);
			}
		}
	}

	/// <summary>
	/// Only flips the turn through SwitchPlayer1; it does not look at the board.
	/// </summary>
	public void checkForEmpty()
	{
		SwitchPlayer1 ();
	}

	/// <summary>
	/// Tests the line held in keys A0 to A4 for the player who just moved. val is the line's number
	/// from the scan chain: 0 to 4 rows, 5 to 9 columns, 10 and 11 the long diagonals, 12 to 15 the
	/// four-cell diagonals. A line wins when A0 to A3 or A1 to A4 all hold the mover's value. For
	/// example, row 2 holding 0, 1, 1, 1, 1 fails the first half, matches the second, and so lights
	/// buttons 11 to 14.
	/// </summary>
	public void winCondition(int val)
	{
		// Debug output of the line under test.
		Debug.Log ("1 "+PlayerPrefs.GetInt("A0"));
		Debug.Log ("2 "+PlayerPrefs.GetInt("A1"));
		Debug.Log ("3 "+PlayerPrefs.GetInt("A2"));
		Debug.Log ("4 "+PlayerPrefs.GetInt("A3"));
		Debug.Log ("5 "+PlayerPrefs.GetInt("A4"));

		// Only the player who just moved is checked. A line left over from the other player cannot
		// trigger again on this click, because their values are 2 while player1Turn is true, and
		// the reverse.
		if (player1Turn) {
					
						// && binds tighter than ||, so this reads as (A0 to A3 are all 1) or (A1
						// to A4 are all 1).
						if (PlayerPrefs.GetInt("A0") == 1 && PlayerPrefs.GetInt("A1") == 1 && PlayerPrefs.GetInt("A2") == 1 && PlayerPrefs.GetInt("A3") == 1 || PlayerPrefs.GetInt("A1") == 1 && PlayerPrefs.GetInt("A2") == 1 && PlayerPrefs.GetInt("A3") == 1 && PlayerPrefs.GetInt("A4") == 1)
						{
								// Every scan in the chain still runs after a match, so each line
								// completed by this move reaches this branch and gets lit; only
								// roundEnds keeps the score from rising twice.
								Debug.Log ("Player 1 Wins");
							playerWin.text = PlayerPrefs.GetString("Player1")+ " Wins";
							gp.timmer.Stop ();
							gp.timmmmer = true;
							// The result panel waits two seconds so the lit line can be seen;
							// resetEveryThing cancels it if the round is reset first.
							Invoke ("GameEnd", 2f);
							isWin = true;
							// Locks every cell, so no more marks can be placed after a win.
							allButtonFalse ();
							roundEnds++;
							gameEnd = true;
							if (roundEnds == 1) {
								player1Score++;
								// The starting player for the next round is flipped, only on the
								// first match, so a move that completes two lines flips it once.
								if (PlayerPrefs.GetInt ("WhoseTurn") == 0) {
									PlayerPrefs.SetInt ("WhoseTurn",1);
								}
								else {
									PlayerPrefs.SetInt ("WhoseTurn",0);
								}
							}
							// The text is rewritten on every match, but its value only changes on
							// the first.
							player1ScoreText.text = player1Score.ToString ();
							// Debug log of the two indices of each cell that holds 1.
							for (int i = 0; i < arrayLength; i++) {
								for (int j = 0; j < arrayLength; j++) {
									if (arr [i, j] == 1) {
										Debug.Log ("Column " + i + " Row " + j);
									}
								}
							}
							// Chooses the buttons to light. The tests go from all five cells to
							// the first four and then the last four, so a full five-cell line
							// lights all five and not just four of them.
							switch (val) {
							// Row 0 is shown by buttons 0 to 4.
							case 0:
							//1st Row 
								if (PlayerPrefs.GetInt ("A0") == 1 && PlayerPrefs.GetInt ("A1") == 1 && PlayerPrefs.GetInt ("A2") == 1 && PlayerPrefs.GetInt ("A3") == 1 && PlayerPrefs.GetInt ("A4") == 1) {
									AllButtons [0].GetComponent<Animator> ().enabled = true;
									AllButtons [1].GetComponent<Animator> ().enabled = true;
									AllButtons [2].GetComponent<Animator> ().enabled = true;
									AllButtons [3].GetComponent<Animator> ().enabled = true;
									AllButtons [4].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A0") == 1 && PlayerPrefs.GetInt ("A1") == 1 && PlayerPrefs.GetInt ("A2") == 1 && PlayerPrefs.GetInt ("A3") == 1) {
									AllButtons [0].GetComponent<Animator> ().enabled = true;
									AllButtons [1].GetComponent<Animator> ().enabled = true;
									AllButtons [2].GetComponent<Animator> ().enabled = true;
									AllButtons [3].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A1") == 1 && PlayerPrefs.GetInt ("A2") == 1 && PlayerPrefs.GetInt ("A3") == 1 && PlayerPrefs.GetInt ("A4") == 1) {
									AllButtons [1].GetComponent<Animator> ().enabled = true;
									AllButtons [2].GetComponent<Animator> ().enabled = true;
									AllButtons [3].GetComponent<Animator> ().enabled = true;
									AllButtons [4].GetComponent<Animator> ().enabled = true;
								}

								Debug.Log ("1st Row");

								break;
							// Row 1 is shown by buttons 5 to 9, five times the row plus the
							// column.
							case 1:
							//2nd Row 
								if (PlayerPrefs.GetInt ("A0") == 1 && PlayerPrefs.GetInt ("A1") == 1 && PlayerPrefs.GetInt ("A2") == 1 && PlayerPrefs.GetInt ("A3") == 1 && PlayerPrefs.GetInt ("A4") == 1) {
									AllButtons [5].GetComponent<Animator> ().enabled = true;
									AllButtons [6].GetComponent<Animator> ().enabled = true;
									AllButtons [7].GetComponent<Animator> ().enabled = true;
									AllButtons [8].GetComponent<Animator> ().enabled = true;
									AllButtons [9].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A0") == 1 && PlayerPrefs.GetInt ("A1") == 1 && PlayerPrefs.GetInt ("A2") == 1 && PlayerPrefs.GetInt ("A3") == 1) {
									AllButtons [5].GetComponent<Animator> ().enabled = true;
									AllButtons [6].GetComponent<Animator> ().enabled = true;
									AllButtons [7].GetComponent<Animator> ().enabled = true;
									AllButtons [8].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A1") == 1 && PlayerPrefs.GetInt ("A2") == 1 && PlayerPrefs.GetInt ("A3") == 1 && PlayerPrefs.GetInt ("A4") == 1) {
									AllButtons [6].GetComponent<Animator> ().enabled = true;
									AllButtons [7].GetComponent<Animator> ().enabled = true;
									AllButtons [8].GetComponent<Animator> ().enabled = true;
									AllButtons [9].GetComponent<Animator> ().enabled = true;
								}

								Debug.Log ("2nd Row");

								break;
							// Row 2 is shown by buttons 10 to 14.
							case 2:
							//3rd Row 
								if (PlayerPrefs.GetInt ("A0") == 1 && PlayerPrefs.GetInt ("A1") == 1 && PlayerPrefs.GetInt ("A2") == 1 && PlayerPrefs.GetInt ("A3") == 1 && PlayerPrefs.GetInt ("A4") == 1) {
									AllButtons [10].GetComponent<Animator> ().enabled = true;
									AllButtons [11].GetComponent<Animator> ().enabled = true;
									AllButtons [12].GetComponent<Animator> ().enabled = true;
									AllButtons [13].GetComponent<Animator> ().enabled = true;
									AllButtons [14].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A0") == 1 && PlayerPrefs.GetInt ("A1") == 1 && PlayerPrefs.GetInt ("A2") == 1 && PlayerPrefs.GetInt ("A3") == 1) {
									AllButtons [10].GetComponent<Animator> ().enabled = true;
									AllButtons [11].GetComponent<Animator> ().enabled = true;
									AllButtons [12].GetComponent<Animator> ().enabled = true;
									AllButtons [13].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A1") == 1 && PlayerPrefs.GetInt ("A2") == 1 && PlayerPrefs.GetInt ("A3") == 1 && PlayerPrefs.GetInt ("A4") == 1) {
									AllButtons [11].GetComponent<Animator> ().enabled = true;
									AllButtons [12].GetComponent<Animator> ().enabled = true;
									AllButtons [13].GetComponent<Animator> ().enabled = true;
									AllButtons [14].GetComponent<Animator> ().enabled = true;
								}
								Debug.Log ("3rd Row");

								break;
							// Row 3 is shown by buttons 15 to 19.
							case 3:
							//4th Row 
								if (PlayerPrefs.GetInt ("A0") == 1 && PlayerPrefs.GetInt ("A1") == 1 && PlayerPrefs.GetInt ("A2") == 1 && PlayerPrefs.GetInt ("A3") == 1 && PlayerPrefs.GetInt ("A4") == 1) {
									AllButtons [15].GetComponent<Animator> ().enabled = true;
									AllButtons [16].GetComponent<Animator> ().enabled = true;
									AllButtons [17].GetComponent<Animator> ().enabled = true;
									AllButtons [18].GetComponent<Animator> ().enabled = true;
									AllButtons [19].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A0") == 1 && PlayerPrefs.GetInt ("A1") == 1 && PlayerPrefs.GetInt ("A2") == 1 && PlayerPrefs.GetInt ("A3") == 1) {
									AllButtons [15].GetComponent<Animator> ().enabled = true;
									AllButtons [16].GetComponent<Animator> ().enabled = true;
									AllButtons [17].GetComponent<Animator> ().enabled = true;
									AllButtons [18].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A1") == 1 && PlayerPrefs.GetInt ("A2") == 1 && PlayerPrefs.GetInt ("A3") == 1 && PlayerPrefs.GetInt ("A4") == 1) {
									AllButtons [16].GetComponent<Animator> ().enabled = true;
									AllButtons [17].GetComponent<Animator> ().enabled = true;
									AllButtons [18].GetComponent<Animator> ().enabled = true;
									AllButtons [19].GetComponent<Animator> ().enabled = true;
								}
								Debug.Log ("4th Row");

								break;
							// Row 4 is shown by buttons 20 to 24.
							case 4:
							//5th Row 
								if (PlayerPrefs.GetInt ("A0") == 1 && PlayerPrefs.GetInt ("A1") == 1 && PlayerPrefs.GetInt ("A2") == 1 && PlayerPrefs.GetInt ("A3") == 1 && PlayerPrefs.GetInt ("A4") == 1) {
									AllButtons [20].GetComponent<Animator> ().enabled = true;
									AllButtons [21].GetComponent<Animator> ().enabled = true;
									AllButtons [22].GetComponent<Animator> ().enabled = true;
									AllButtons [23].GetComponent<Animator> ().enabled = true;
									AllButtons [24].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A0") == 1 && PlayerPrefs.GetInt ("A1") == 1 && PlayerPrefs.GetInt ("A2") == 1 && PlayerPrefs.GetInt ("A3") == 1) {
									AllButtons [20].GetComponent<Animator> ().enabled = true;
									AllButtons [21].GetComponent<Animator> ().enabled = true;
									AllButtons [22].GetComponent<Animator> ().enabled = true;
									AllButtons [23].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A1") == 1 && PlayerPrefs.GetInt ("A2") == 1 && PlayerPrefs.GetInt ("A3") == 1 && PlayerPrefs.GetInt ("A4") == 1) {
									AllButtons [21].GetComponent<Animator> ().enabled = true;
									AllButtons [22].GetComponent<Animator> ().enabled = true;
									AllButtons [23].GetComponent<Animator> ().enabled = true;
									AllButtons [24].GetComponent<Animator> ().enabled = true;
								}
								Debug.Log ("5th Row");

								break;
							// Column 0 steps by 5, buttons 0, 5, 10, 15 and 20, since key An holds
							// the cell in row n.
							case 5:
							//1st Column
								if (PlayerPrefs.GetInt ("A0") == 1 && PlayerPrefs.GetInt ("A1") == 1 && PlayerPrefs.GetInt ("A2") == 1 && PlayerPrefs.GetInt ("A3") == 1 && PlayerPrefs.GetInt ("A4") == 1) {
									AllButtons [0].GetComponent<Animator> ().enabled = true;
									AllButtons [5].GetComponent<Animator> ().enabled = true;
									AllButtons [10].GetComponent<Animator> ().enabled = true;
									AllButtons [15].GetComponent<Animator> ().enabled = true;
									AllButtons [20].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A0") == 1 && PlayerPrefs.GetInt ("A1") == 1 && PlayerPrefs.GetInt ("A2") == 1 && PlayerPrefs.GetInt ("A3") == 1) {
									AllButtons [0].GetComponent<Animator> ().enabled = true;
									AllButtons [5].GetComponent<Animator> ().enabled = true;
									AllButtons [10].GetComponent<Animator> ().enabled = true;
									AllButtons [15].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A1") == 1 && PlayerPrefs.GetInt ("A2") == 1 && PlayerPrefs.GetInt ("A3") == 1 && PlayerPrefs.GetInt ("A4") == 1) {
									AllButtons [5].GetComponent<Animator> ().enabled = true;
									AllButtons [10].GetComponent<Animator> ().enabled = true;
									AllButtons [15].GetComponent<Animator> ().enabled = true;
									AllButtons [20].GetComponent<Animator> ().enabled = true;
								}

								Debug.Log ("1st Column");

								break;
							// Column 1 is buttons 1, 6, 11, 16 and 21.
							case 6:
							//2nd Column
								if (PlayerPrefs.GetInt ("A0") == 1 && PlayerPrefs.GetInt ("A1") == 1 && PlayerPrefs.GetInt ("A2") == 1 && PlayerPrefs.GetInt ("A3") == 1 && PlayerPrefs.GetInt ("A4") == 1) {
									AllButtons [1].GetComponent<Animator> ().enabled = true;
									AllButtons [6].GetComponent<Animator> ().enabled = true;
									AllButtons [11].GetComponent<Animator> ().enabled = true;
									AllButtons [16].GetComponent<Animator> ().enabled = true;
									AllButtons [21].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A0") == 1 && PlayerPrefs.GetInt ("A1") == 1 && PlayerPrefs.GetInt ("A2") == 1 && PlayerPrefs.GetInt ("A3") == 1) {
									AllButtons [1].GetComponent<Animator> ().enabled = true;
									AllButtons [6].GetComponent<Animator> ().enabled = true;
									AllButtons [11].GetComponent<Animator> ().enabled = true;
									AllButtons [16].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A1") == 1 && PlayerPrefs.GetInt ("A2") == 1 && PlayerPrefs.GetInt ("A3") == 1 && PlayerPrefs.GetInt ("A4") == 1) {
									AllButtons [6].GetComponent<Animator> ().enabled = true;
									AllButtons [11].GetComponent<Animator> ().enabled = true;
									AllButtons [16].GetComponent<Animator> ().enabled = true;
									AllButtons [21].GetComponent<Animator> ().enabled = true;
								}

								Debug.Log ("2nd Column");

								break;
							// Column 2 is buttons 2, 7, 12, 17 and 22.
							case 7:
							//3rd Column
								if (PlayerPrefs.GetInt ("A0") == 1 && PlayerPrefs.GetInt ("A1") == 1 && PlayerPrefs.GetInt ("A2") == 1 && PlayerPrefs.GetInt ("A3") == 1 && PlayerPrefs.GetInt ("A4") == 1) {
									AllButtons [2].GetComponent<Animator> ().enabled = true;
									AllButtons [7].GetComponent<Animator> ().enabled = true;
									AllButtons [12].GetComponent<Animator> ().enabled = true;
									AllButtons [17].GetComponent<Animator> ().enabled = true;
									AllButtons [22].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A0") == 1 && PlayerPrefs.GetInt ("A1") == 1 && PlayerPrefs.GetInt ("A2") == 1 && PlayerPrefs.GetInt ("A3") == 1) {
									AllButtons [2].GetComponent<Animator> ().enabled = true;
									AllButtons [7].GetComponent<Animator> ().enabled = true;
									AllButtons [12].GetComponent<Animator> ().enabled = true;
									AllButtons [17].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A1") == 1 && PlayerPrefs.GetInt ("A2") == 1 && PlayerPrefs.GetInt ("A3") == 1 && PlayerPrefs.GetInt ("A4") == 1) {
									AllButtons [7].GetComponent<Animator> ().enabled = true;
									AllButtons [12].GetComponent<Animator> ().enabled = true;
									AllButtons [17].GetComponent<Animator> ().enabled = true;
									AllButtons [22].GetComponent<Animator> ().enabled = true;
								}

								Debug.Log ("3rd Column");

								break;
							// Column 3 is buttons 3, 8, 13, 18 and 23.
							case 8:
							//4th Column
								if (PlayerPrefs.GetInt ("A0") == 1 && PlayerPrefs.GetInt ("A1") == 1 && PlayerPrefs.GetInt ("A2") == 1 && PlayerPrefs.GetInt ("A3") == 1 && PlayerPrefs.GetInt ("A4") == 1) {
									AllButtons [3].GetComponent<Animator> ().enabled = true;
									AllButtons [8].GetComponent<Animator> ().enabled = true;
									AllButtons [13].GetComponent<Animator> ().enabled = true;
									AllButtons [18].GetComponent<Animator> ().enabled = true;
									AllButtons [23].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A0") == 1 && PlayerPrefs.GetInt ("A1") == 1 && PlayerPrefs.GetInt ("A2") == 1 && PlayerPrefs.GetInt ("A3") == 1) {
									AllButtons [3].GetComponent<Animator> ().enabled = true;
									AllButtons [8].GetComponent<Animator> ().enabled = true;
									AllButtons [13].GetComponent<Animator> ().enabled = true;
									AllButtons [18].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A1") == 1 && PlayerPrefs.GetInt ("A2") == 1 && PlayerPrefs.GetInt ("A3") == 1 && PlayerPrefs.GetInt ("A4") == 1) {
									AllButtons [8].GetComponent<Animator> ().enabled = true;
									AllButtons [13].GetComponent<Animator> ().enabled = true;
									AllButtons [18].GetComponent<Animator> ().enabled = true;
									AllButtons [23].GetComponent<Animator> ().enabled = true;
								}
								Debug.Log ("4th Column");

								break;
							// Column 4 is buttons 4, 9, 14, 19 and 24.
							case 9:
							//5th Column
								if (PlayerPrefs.GetInt ("A0") == 1 && PlayerPrefs.GetInt ("A1") == 1 && PlayerPrefs.GetInt ("A2") == 1 && PlayerPrefs.GetInt ("A3") == 1 && PlayerPrefs.GetInt ("A4") == 1) {
									AllButtons [4].GetComponent<Animator> ().enabled = true;
									AllButtons [9].GetComponent<Animator> ().enabled = true;
									AllButtons [14].GetComponent<Animator> ().enabled = true;
									AllButtons [19].GetComponent<Animator> ().enabled = true;
									AllButtons [24].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A0") == 1 && PlayerPrefs.GetInt ("A1") == 1 && PlayerPrefs.GetInt ("A2") == 1 && PlayerPrefs.GetInt ("A3") == 1) {
									AllButtons [4].GetComponent<Animator> ().enabled = true;
									AllButtons [9].GetComponent<Animator> ().enabled = true;
									AllButtons [14].GetComponent<Animator> ().enabled = true;
									AllButtons [19].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A1") == 1 && PlayerPrefs.GetInt ("A2") == 1 && PlayerPrefs.GetInt ("A3") == 1 && PlayerPrefs.GetInt ("A4") == 1) {
									AllButtons [9].GetComponent<Animator> ().enabled = true;
									AllButtons [14].GetComponent<Animator> ().enabled = true;
									AllButtons [19].GetComponent<Animator> ().enabled = true;
									AllButtons [24].GetComponent<Animator> ().enabled = true;

								}
								Debug.Log ("5th Column");

								break;
							// The long diagonal steps by 6 from button 0, since each key adds one
							// row (5) and one column (1); A2 is arr[2,2], button 12.
							case 10:
							//First Cross
								if (PlayerPrefs.GetInt ("A0") == 1 && PlayerPrefs.GetInt ("A1") == 1 && PlayerPrefs.GetInt ("A2") == 1 && PlayerPrefs.GetInt ("A3") == 1 && PlayerPrefs.GetInt ("A4") == 1) {
									AllButtons [0].GetComponent<Animator> ().enabled = true;
									AllButtons [6].GetComponent<Animator> ().enabled = true;
									AllButtons [12].GetComponent<Animator> ().enabled = true;
									AllButtons [18].GetComponent<Animator> ().enabled = true;
									AllButtons [24].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A0") == 1 && PlayerPrefs.GetInt ("A1") == 1 && PlayerPrefs.GetInt ("A2") == 1 && PlayerPrefs.GetInt ("A3") == 1) {
									AllButtons [0].GetComponent<Animator> ().enabled = true;
									AllButtons [6].GetComponent<Animator> ().enabled = true;
									AllButtons [12].GetComponent<Animator> ().enabled = true;
									AllButtons [18].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A1") == 1 && PlayerPrefs.GetInt ("A2") == 1 && PlayerPrefs.GetInt ("A3") == 1 && PlayerPrefs.GetInt ("A4") == 1) {
									AllButtons [6].GetComponent<Animator> ().enabled = true;
									AllButtons [12].GetComponent<Animator> ().enabled = true;
									AllButtons [18].GetComponent<Animator> ().enabled = true;
									AllButtons [24].GetComponent<Animator> ().enabled = true;
								}
								Debug.Log ("First Cross");
								break;
							// The long anti-diagonal is read from (0,4) to (4,0); each key adds a
							// row and takes away a column, so the buttons go 4, 8, 12, 16, 20 in
							// steps of 4.
							case 11:
								if (PlayerPrefs.GetInt ("A0") == 1 && PlayerPrefs.GetInt ("A1") == 1 && PlayerPrefs.GetInt ("A2") == 1 && PlayerPrefs.GetInt ("A3") == 1 && PlayerPrefs.GetInt ("A4") == 1) {
									AllButtons [4].GetComponent<Animator> ().enabled = true;
									AllButtons [8].GetComponent<Animator> ().enabled = true;
									AllButtons [12].GetComponent<Animator> ().enabled = true;
									AllButtons [16].GetComponent<Animator> ().enabled = true;
									AllButtons [20].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A0") == 1 && PlayerPrefs.GetInt ("A1") == 1 && PlayerPrefs.GetInt ("A2") == 1 && PlayerPrefs.GetInt ("A3") == 1) {
									AllButtons [4].GetComponent<Animator> ().enabled = true;
									AllButtons [8].GetComponent<Animator> ().enabled = true;
									AllButtons [12].GetComponent<Animator> ().enabled = true;
									AllButtons [16].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A1") == 1 && PlayerPrefs.GetInt ("A2") == 1 && PlayerPrefs.GetInt ("A3") == 1 && PlayerPrefs.GetInt ("A4") == 1) {
									AllButtons [8].GetComponent<Animator> ().enabled = true;
									AllButtons [12].GetComponent<Animator> ().enabled = true;
									AllButtons [16].GetComponent<Animator> ().enabled = true;
									AllButtons [20].GetComponent<Animator> ().enabled = true;
								}
								Debug.Log ("Fourth Did It");
								break;
							// The four-cell diagonals only fill A0..A3, and ClearLineKeys
							// leaves A4 at 0. So only the A0..A3 half of the test can match, and
							// all four cells of the line are lit with no further checks.
							case 12:
							//Second Cross
								AllButtons [3].GetComponent<Animator> ().enabled = true;
								AllButtons [7].GetComponent<Animator> ().enabled = true;
								AllButtons [11].GetComponent<Animator> ().enabled = true;
								AllButtons [15].GetComponent<Animator> ().enabled = true;
								break;
							// Cells (0,1), (1,2), (2,3) and (3,4) from onClickEvent4thCross, shown
							// by buttons 1, 7, 13 and 19.
							case 13:
							//Third Cross
								AllButtons [1].GetComponent<Animator> ().enabled = true;
							    AllButtons [7].GetComponent<Animator> ().enabled = true;
								AllButtons [13].GetComponent<Animator> ().enabled = true;
								AllButtons [19].GetComponent<Animator> ().enabled = true;
								break;
							// Cells (4,1), (3,2), (2,3) and (1,4) from onClickEvent5thCross; their
							// buttons are 21, 17, 13 and 9, listed here upward.
							case 14:
							//Fourth Cross
								AllButtons [9].GetComponent<Animator> ().enabled = true;
								AllButtons [13].GetComponent<Animator> ().enabled = true;
								AllButtons [17].GetComponent<Animator> ().enabled = true;
								AllButtons [21].GetComponent<Animator> ().enabled = true;
								break;
							// Cells (4,3), (3,2), (2,1) and (1,0) from onClickEvent6thCross, shown
							// by buttons 23, 17, 11 and 5.
							case 15:
							//Fifth Cross
								AllButtons [5].GetComponent<Animator> ().enabled = true;
								AllButtons [11].GetComponent<Animator> ().enabled = true;
								AllButtons [17].GetComponent<Animator> ().enabled = true;
								AllButtons [23].GetComponent<Animator> ().enabled = true;
								break;
							}
						}

		} else if (PlayerPrefs.GetInt ("A0") == 2 && PlayerPrefs.GetInt ("A1") == 2 && PlayerPrefs.GetInt ("A2") == 2 && PlayerPrefs.GetInt ("A3") == 2 || PlayerPrefs.GetInt ("A1") == 2 && PlayerPrefs.GetInt ("A2") == 2 && PlayerPrefs.GetInt ("A3") == 2 && PlayerPrefs.GetInt ("A4") == 2) {
								// Reached only while player1Turn is false; it mirrors the branch
								// above with the value 2, scoring Player2Score and showing the
								// saved Player2 name.
								Debug.Log ("Player 2 Wins");
					gp.timmer.Stop ();
					gp.timmmmer = true;
					playerWin.text = PlayerPrefs.GetString("Player2")+ " Wins";
					Invoke ("GameEnd", 2f);
							allButtonFalse ();
							roundEnds++;
							isWin = true;
							gameEnd = true;
							// As for the other player, the score and the WhoseTurn flip happen
							// only on the first match of the round.
							if (roundEnds == 1) {
								Player2Score++;
								if (PlayerPrefs.GetInt ("WhoseTurn") == 0) {
									PlayerPrefs.SetInt ("WhoseTurn",1);
								}
								else {
									PlayerPrefs.SetInt ("WhoseTurn",0);
								}
							}

							player2ScoreText.text = Player2Score.ToString ();

							// Same button map as the branch above, with each test looking for 2.
							switch (val) {
							// Each case below tests the same three shapes as above: all five
							// cells, then A0 to A3, then A1 to A4.
							case 0:
							//1st Row 
								   if (PlayerPrefs.GetInt ("A0") == 2 && PlayerPrefs.GetInt ("A1") == 2 && PlayerPrefs.GetInt ("A2") == 2 && PlayerPrefs.GetInt ("A3") == 2 && PlayerPrefs.GetInt ("A4") == 2) {
									   AllButtons [0].GetComponent<Animator> ().enabled = true;
									   AllButtons [1].GetComponent<Animator> ().enabled = true;
									   AllButtons [2].GetComponent<Animator> ().enabled = true;
									   AllButtons [3].GetComponent<Animator> ().enabled = true;
									   AllButtons [4].GetComponent<Animator> ().enabled = true;
								   }
								else if (PlayerPrefs.GetInt ("A0") == 2 && PlayerPrefs.GetInt ("A1") == 2 && PlayerPrefs.GetInt ("A2") == 2 && PlayerPrefs.GetInt ("A3") == 2) {
									AllButtons [0].GetComponent<Animator> ().enabled = true;
									AllButtons [1].GetComponent<Animator> ().enabled = true;
									AllButtons [2].GetComponent<Animator> ().enabled = true;
									AllButtons [3].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A1") == 2 && PlayerPrefs.GetInt ("A2") == 2 && PlayerPrefs.GetInt ("A3") == 2 && PlayerPrefs.GetInt ("A4") == 2) {
									AllButtons [1].GetComponent<Animator> ().enabled = true;
									AllButtons [2].GetComponent<Animator> ().enabled = true;
									AllButtons [3].GetComponent<Animator> ().enabled = true;
									AllButtons [4].GetComponent<Animator> ().enabled = true;
								}

								Debug.Log ("1st Row");

								break;
							case 1:
							//2nd Row 
								if (PlayerPrefs.GetInt ("A0") == 2 && PlayerPrefs.GetInt ("A1") == 2 && PlayerPrefs.GetInt ("A2") == 2 && PlayerPrefs.GetInt ("A3") == 2 && PlayerPrefs.GetInt ("A4") == 2) {
									AllButtons [5].GetComponent<Animator> ().enabled = true;
									AllButtons [6].GetComponent<Animator> ().enabled = true;
									AllButtons [7].GetComponent<Animator> ().enabled = true;
									AllButtons [8].GetComponent<Animator> ().enabled = true;
									AllButtons [9].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A0") == 2 && PlayerPrefs.GetInt ("A1") == 2 && PlayerPrefs.GetInt ("A2") == 2 && PlayerPrefs.GetInt ("A3") == 2) {
									AllButtons [5].GetComponent<Animator> ().enabled = true;
									AllButtons [6].GetComponent<Animator> ().enabled = true;
									AllButtons [7].GetComponent<Animator> ().enabled = true;
									AllButtons [8].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A1") == 2 && PlayerPrefs.GetInt ("A2") == 2 && PlayerPrefs.GetInt ("A3") == 2 && PlayerPrefs.GetInt ("A4") == 2) {
									AllButtons [6].GetComponent<Animator> ().enabled = true;
									AllButtons [7].GetComponent<Animator> ().enabled = true;
									AllButtons [8].GetComponent<Animator> ().enabled = true;
									AllButtons [9].GetComponent<Animator> ().enabled = true;
								}

								Debug.Log ("2nd Row");

								break;
							case 2:
							//3rd Row 
								if (PlayerPrefs.GetInt ("A0") == 2 && PlayerPrefs.GetInt ("A1") == 2 && PlayerPrefs.GetInt ("A2") == 2 && PlayerPrefs.GetInt ("A3") == 2 && PlayerPrefs.GetInt ("A4") == 2) {
									AllButtons [10].GetComponent<Animator> ().enabled = true;
									AllButtons [11].GetComponent<Animator> ().enabled = true;
									AllButtons [12].GetComponent<Animator> ().enabled = true;
									AllButtons [13].GetComponent<Animator> ().enabled = true;
									AllButtons [14].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A0") == 2 && PlayerPrefs.GetInt ("A1") == 2 && PlayerPrefs.GetInt ("A2") == 2 && PlayerPrefs.GetInt ("A3") == 2) {
									AllButtons [10].GetComponent<Animator> ().enabled = true;
									AllButtons [11].GetComponent<Animator> ().enabled = true;
									AllButtons [12].GetComponent<Animator> ().enabled = true;
									AllButtons [13].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A1") == 2 && PlayerPrefs.GetInt ("A2") == 2 && PlayerPrefs.GetInt ("A3") == 2 && PlayerPrefs.GetInt ("A4") == 2) {
									AllButtons [11].GetComponent<Animator> ().enabled = true;
									AllButtons [12].GetComponent<Animator> ().enabled = true;
									AllButtons [13].GetComponent<Animator> ().enabled = true;
									AllButtons [14].GetComponent<Animator> ().enabled = true;
								}
								Debug.Log ("3rd Row");

								break;
							case 3:
							//4th Row 
								if (PlayerPrefs.GetInt ("A0") == 2 && PlayerPrefs.GetInt ("A1") == 2 && PlayerPrefs.GetInt ("A2") == 2 && PlayerPrefs.GetInt ("A3") == 2 && PlayerPrefs.GetInt ("A4") == 2) {
									AllButtons [15].GetComponent<Animator> ().enabled = true;
									AllButtons [16].GetComponent<Animator> ().enabled = true;
									AllButtons [17].GetComponent<Animator> ().enabled = true;
									AllButtons [18].GetComponent<Animator> ().enabled = true;
									AllButtons [19].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A0") == 2 && PlayerPrefs.GetInt ("A1") == 2 && PlayerPrefs.GetInt ("A2") == 2 && PlayerPrefs.GetInt ("A3") == 2) {
									AllButtons [15].GetComponent<Animator> ().enabled = true;
									AllButtons [16].GetComponent<Animator> ().enabled = true;
									AllButtons [17].GetComponent<Animator> ().enabled = true;
									AllButtons [18].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A1") == 2 && PlayerPrefs.GetInt ("A2") == 2 && PlayerPrefs.GetInt ("A3") == 2 && PlayerPrefs.GetInt ("A4") == 2) {
									AllButtons [16].GetComponent<Animator> ().enabled = true;
									AllButtons [17].GetComponent<Animator> ().enabled = true;
									AllButtons [18].GetComponent<Animator> ().enabled = true;
									AllButtons [19].GetComponent<Animator> ().enabled = true;
								}
								Debug.Log ("4th Row");

								break;
							case 4:
							//5th Row 
								if (PlayerPrefs.GetInt ("A0") == 2 && PlayerPrefs.GetInt ("A1") == 2 && PlayerPrefs.GetInt ("A2") == 2 && PlayerPrefs.GetInt ("A3") == 2 && PlayerPrefs.GetInt ("A4") == 2) {
									AllButtons [20].GetComponent<Animator> ().enabled = true;
									AllButtons [21].GetComponent<Animator> ().enabled = true;
									AllButtons [22].GetComponent<Animator> ().enabled = true;
									AllButtons [23].GetComponent<Animator> ().enabled = true;
									AllButtons [24].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A0") == 2 && PlayerPrefs.GetInt ("A1") == 2 && PlayerPrefs.GetInt ("A2") == 2 && PlayerPrefs.GetInt ("A3") == 2) {
									AllButtons [20].GetComponent<Animator> ().enabled = true;
									AllButtons [21].GetComponent<Animator> ().enabled = true;
									AllButtons [22].GetComponent<Animator> ().enabled = true;
									AllButtons [23].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A1") == 2 && PlayerPrefs.GetInt ("A2") == 2 && PlayerPrefs.GetInt ("A3") == 2 && PlayerPrefs.GetInt ("A4") == 2) {
									AllButtons [21].GetComponent<Animator> ().enabled = true;
									AllButtons [22].GetComponent<Animator> ().enabled = true;
									AllButtons [23].GetComponent<Animator> ().enabled = true;
									AllButtons [24].GetComponent<Animator> ().enabled = true;
								}
								Debug.Log ("5th Row");

								break;
							case 5:
							//1st Column
								if (PlayerPrefs.GetInt ("A0") == 2 && PlayerPrefs.GetInt ("A1") == 2 && PlayerPrefs.GetInt ("A2") == 2 && PlayerPrefs.GetInt ("A3") == 2 && PlayerPrefs.GetInt ("A4") == 2) {
									AllButtons [0].GetComponent<Animator> ().enabled = true;
									AllButtons [5].GetComponent<Animator> ().enabled = true;
									AllButtons [10].GetComponent<Animator> ().enabled = true;
									AllButtons [15].GetComponent<Animator> ().enabled = true;
									AllButtons [20].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A0") == 2 && PlayerPrefs.GetInt ("A1") == 2 && PlayerPrefs.GetInt ("A2") == 2 && PlayerPrefs.GetInt ("A3") == 2) {
									AllButtons [0].GetComponent<Animator> ().enabled = true;
									AllButtons [5].GetComponent<Animator> ().enabled = true;
									AllButtons [10].GetComponent<Animator> ().enabled = true;
									AllButtons [15].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A1") == 2 && PlayerPrefs.GetInt ("A2") == 2 && PlayerPrefs.GetInt ("A3") == 2 && PlayerPrefs.GetInt ("A4") == 2) {
									AllButtons [5].GetComponent<Animator> ().enabled = true;
									AllButtons [10].GetComponent<Animator> ().enabled = true;
									AllButtons [15].GetComponent<Animator> ().enabled = true;
									AllButtons [20].GetComponent<Animator> ().enabled = true;
								}

								Debug.Log ("1st Column");

								break;
							case 6:
							//2nd Column
								if (PlayerPrefs.GetInt ("A0") == 2 && PlayerPrefs.GetInt ("A1") == 2 && PlayerPrefs.GetInt ("A2") == 2 && PlayerPrefs.GetInt ("A3") == 2 && PlayerPrefs.GetInt ("A4") == 2) {
									AllButtons [1].GetComponent<Animator> ().enabled = true;
									AllButtons [6].GetComponent<Animator> ().enabled = true;
									AllButtons [11].GetComponent<Animator> ().enabled = true;
									AllButtons [16].GetComponent<Animator> ().enabled = true;
									AllButtons [21].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A0") == 2 && PlayerPrefs.GetInt ("A1") == 2 && PlayerPrefs.GetInt ("A2") == 2 && PlayerPrefs.GetInt ("A3") == 2) {
									AllButtons [1].GetComponent<Animator> ().enabled = true;
									AllButtons [6].GetComponent<Animator> ().enabled = true;
									AllButtons [11].GetComponent<Animator> ().enabled = true;
									AllButtons [16].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A1") == 2 && PlayerPrefs.GetInt ("A2") == 2 && PlayerPrefs.GetInt ("A3") == 2 && PlayerPrefs.GetInt ("A4") == 2) {
									AllButtons [6].GetComponent<Animator> ().enabled = true;
									AllButtons [11].GetComponent<Animator> ().enabled = true;
									AllButtons [16].GetComponent<Animator> ().enabled = true;
									AllButtons [21].GetComponent<Animator> ().enabled = true;
								}

								Debug.Log ("2nd Column");

								break;
							case 7:
							//3rd Column
								if (PlayerPrefs.GetInt ("A0") == 2 && PlayerPrefs.GetInt ("A1") == 2 && PlayerPrefs.GetInt ("A2") == 2 && PlayerPrefs.GetInt ("A3") == 2 && PlayerPrefs.GetInt ("A4") == 2) {
									AllButtons [2].GetComponent<Animator> ().enabled = true;
									AllButtons [7].GetComponent<Animator> ().enabled = true;
									AllButtons [12].GetComponent<Animator> ().enabled = true;
									AllButtons [17].GetComponent<Animator> ().enabled = true;
									AllButtons [22].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A0") == 2 && PlayerPrefs.GetInt ("A1") == 2 && PlayerPrefs.GetInt ("A2") == 2 && PlayerPrefs.GetInt ("A3") == 2) {
									AllButtons [2].GetComponent<Animator> ().enabled = true;
									AllButtons [7].GetComponent<Animator> ().enabled = true;
									AllButtons [12].GetComponent<Animator> ().enabled = true;
									AllButtons [17].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A1") == 2 && PlayerPrefs.GetInt ("A2") == 2 && PlayerPrefs.GetInt ("A3") == 2 && PlayerPrefs.GetInt ("A4") == 2) {
									AllButtons [7].GetComponent<Animator> ().enabled = true;
									AllButtons [12].GetComponent<Animator> ().enabled = true;
									AllButtons [17].GetComponent<Animator> ().enabled = true;
									AllButtons [22].GetComponent<Animator> ().enabled = true;
								}

								Debug.Log ("3rd Column");

								break;
							case 8:
							//4th Column
								if (PlayerPrefs.GetInt ("A0") == 2 && PlayerPrefs.GetInt ("A1") == 2 && PlayerPrefs.GetInt ("A2") == 2 && PlayerPrefs.GetInt ("A3") == 2 && PlayerPrefs.GetInt ("A4") == 2) {
									AllButtons [3].GetComponent<Animator> ().enabled = true;
									AllButtons [8].GetComponent<Animator> ().enabled = true;
									AllButtons [13].GetComponent<Animator> ().enabled = true;
									AllButtons [18].GetComponent<Animator> ().enabled = true;
									AllButtons [23].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A0") == 2 && PlayerPrefs.GetInt ("A1") == 2 && PlayerPrefs.GetInt ("A2") == 2 && PlayerPrefs.GetInt ("A3") == 2) {
									AllButtons [3].GetComponent<Animator> ().enabled = true;
									AllButtons [8].GetComponent<Animator> ().enabled = true;
									AllButtons [13].GetComponent<Animator> ().enabled = true;
									AllButtons [18].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A1") == 2 && PlayerPrefs.GetInt ("A2") == 2 && PlayerPrefs.GetInt ("A3") == 2 && PlayerPrefs.GetInt ("A4") == 2) {
									AllButtons [8].GetComponent<Animator> ().enabled = true;
									AllButtons [13].GetComponent<Animator> ().enabled = true;
									AllButtons [18].GetComponent<Animator> ().enabled = true;
									AllButtons [23].GetComponent<Animator> ().enabled = true;
								}
								Debug.Log ("4th Column");

								break;
							case 9:
							//5th Column
								if (PlayerPrefs.GetInt ("A0") == 2 && PlayerPrefs.GetInt ("A1") == 2 && PlayerPrefs.GetInt ("A2") == 2 && PlayerPrefs.GetInt ("A3") == 2 && PlayerPrefs.GetInt ("A4") == 2) {
									AllButtons [4].GetComponent<Animator> ().enabled = true;
									AllButtons [9].GetComponent<Animator> ().enabled = true;
									AllButtons [14].GetComponent<Animator> ().enabled = true;
									AllButtons [19].GetComponent<Animator> ().enabled = true;
									AllButtons [24].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A0") == 2 && PlayerPrefs.GetInt ("A1") == 2 && PlayerPrefs.GetInt ("A2") == 2 && PlayerPrefs.GetInt ("A3") == 2) {
									AllButtons [4].GetComponent<Animator> ().enabled = true;
									AllButtons [9].GetComponent<Animator> ().enabled = true;
									AllButtons [14].GetComponent<Animator> ().enabled = true;
									AllButtons [19].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A1") == 2 && PlayerPrefs.GetInt ("A2") == 2 && PlayerPrefs.GetInt ("A3") == 2 && PlayerPrefs.GetInt ("A4") == 2) {
									AllButtons [9].GetComponent<Animator> ().enabled = true;
									AllButtons [14].GetComponent<Animator> ().enabled = true;
									AllButtons [19].GetComponent<Animator> ().enabled = true;
									AllButtons [24].GetComponent<Animator> ().enabled = true;
								}
								Debug.Log ("5th Column");

								break;
							case 10:
							//First Cross
								if (PlayerPrefs.GetInt ("A0") == 2 && PlayerPrefs.GetInt ("A1") == 2 && PlayerPrefs.GetInt ("A2") == 2 && PlayerPrefs.GetInt ("A3") == 2 && PlayerPrefs.GetInt ("A4") == 2) {
									AllButtons [0].GetComponent<Animator> ().enabled = true;
									AllButtons [6].GetComponent<Animator> ().enabled = true;
									AllButtons [12].GetComponent<Animator> ().enabled = true;
									AllButtons [18].GetComponent<Animator> ().enabled = true;
									AllButtons [24].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A0") == 2 && PlayerPrefs.GetInt ("A1") == 2 && PlayerPrefs.GetInt ("A2") == 2 && PlayerPrefs.GetInt ("A3") == 2) {
									AllButtons [0].GetComponent<Animator> ().enabled = true;
									AllButtons [6].GetComponent<Animator> ().enabled = true;
									AllButtons [12].GetComponent<Animator> ().enabled = true;
									AllButtons [18].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A1") == 2 && PlayerPrefs.GetInt ("A2") == 2 && PlayerPrefs.GetInt ("A3") == 2 && PlayerPrefs.GetInt ("A4") == 2) {
									AllButtons [6].GetComponent<Animator> ().enabled = true;
									AllButtons [12].GetComponent<Animator> ().enabled = true;
									AllButtons [18].GetComponent<Animator> ().enabled = true;
									AllButtons [24].GetComponent<Animator> ().enabled = true;
								}
								Debug.Log ("First Cross");
								break;
							// Long anti-diagonal, buttons 4 to 20 in steps of 4, as above.
							case 11:
								if (PlayerPrefs.GetInt ("A0") == 2 && PlayerPrefs.GetInt ("A1") == 2 && PlayerPrefs.GetInt ("A2") == 2 && PlayerPrefs.GetInt ("A3") == 2 && PlayerPrefs.GetInt ("A4") == 2) {
									AllButtons [4].GetComponent<Animator> ().enabled = true;
									AllButtons [8].GetComponent<Animator> ().enabled = true;
									AllButtons [12].GetComponent<Animator> ().enabled = true;
									AllButtons [16].GetComponent<Animator> ().enabled = true;
									AllButtons [20].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A0") == 2 && PlayerPrefs.GetInt ("A1") == 2 && PlayerPrefs.GetInt ("A2") == 2 && PlayerPrefs.GetInt ("A3") == 2) {
									AllButtons [4].GetComponent<Animator> ().enabled = true;
									AllButtons [8].GetComponent<Animator> ().enabled = true;
									AllButtons [12].GetComponent<Animator> ().enabled = true;
									AllButtons [16].GetComponent<Animator> ().enabled = true;
								}
								else if (PlayerPrefs.GetInt ("A1") == 2 && PlayerPrefs.GetInt ("A2") == 2 && PlayerPrefs.GetInt ("A3") == 2 && PlayerPrefs.GetInt ("A4") == 2) {
									AllButtons [8].GetComponent<Animator> ().enabled = true;
									AllButtons [12].GetComponent<Animator> ().enabled = true;
									AllButtons [16].GetComponent<Animator> ().enabled = true;
									AllButtons [20].GetComponent<Animator> ().enabled = true;
								}
								Debug.Log ("Fourth Did It");
								break;
							// The four-cell diagonal cases need no test here for the same reason
							// as above: only A0 to A3 can hold 2.
							case 12:
							//Second Cross
								AllButtons [3].GetComponent<Animator> ().enabled = true;
								AllButtons [7].GetComponent<Animator> ().enabled = true;
								AllButtons [11].GetComponent<Animator> ().enabled = true;
								AllButtons [15].GetComponent<Animator> ().enabled = true;
								break;
							case 13:
							//Third Cross
								AllButtons [1].GetComponent<Animator> ().enabled = true;
							    AllButtons [7].GetComponent<Animator> ().enabled = true;
								AllButtons [13].GetComponent<Animator> ().enabled = true;
								AllButtons [19].GetComponent<Animator> ().enabled = true;
								break;
							case 14:
							//Fourth Cross
								AllButtons [9].GetComponent<Animator> ().enabled = true;
								AllButtons [13].GetComponent<Animator> ().enabled = true;
								AllButtons [17].GetComponent<Animator> ().enabled = true;
								AllButtons [21].GetComponent<Animator> ().enabled = true;
								break;
							case 15:
							//Fifth Cross
								AllButtons [5].GetComponent<Animator> ().enabled = true;
								AllButtons [11].GetComponent<Animator> ().enabled = true;
								AllButtons [17].GetComponent<Animator> ().enabled = true;
								AllButtons [23].GetComponent<Animator> ().enabled = true;
								break;
							}

							}
	}

	/// <summary>
	/// Zeroes the scratch keys before each scan, so a four-cell diagonal leaves A4 at 0 and a scan
	/// whose cursor is past the board tests an empty line that cannot match.
	/// </summary>
	void ClearLineKeys()
	{
		PlayerPrefs.SetInt ("A0",0);
		PlayerPrefs.SetInt ("A1",0);
		PlayerPrefs.SetInt ("A2",0);
		PlayerPrefs.SetInt ("A3",0);
		PlayerPrefs.SetInt ("A4",0);
		PlayerPrefs.SetInt ("A5",0);
	}

	/// <summary>
	/// First link of the scan chain that runs once per click. Each link clears the keys, copies one
	/// line into A0 to A4, calls winCondition with that line's number, then calls the next link.
	/// The five row links share cursor i, which is 0 here, so this one copies row 0 and leaves i at
	/// 1.
	/// </summary>
	public void onClickEvent()
	{
		ClearLineKeys ();
		// count rises only here, once per click, and not in the later links.
		count++;
		// Key "A" + j holds column j of row i. For row 0 holding 1, 1, 0, 1, 1 the keys become 1,
		// 1, 0, 1, 1, which matches neither half of the win test.
		if (i < arrayLength) {
			for (int j = 0; j < arrayLength; j++) {
				PlayerPrefs.SetInt ("A"+j,arr[i,j]);
			}

			i=i+1;
		}
		// The number 0 tells winCondition to light row 0's buttons if this line wins.
		winCondition(0);
				onClickEvent2nd ();
	}
	/// <summary>
	/// Second row link; i is 1 on entry, so this copies row 1, leaves i at 2 and passes 1.
	/// </summary>
	public void onClickEvent2nd()
	{
		ClearLineKeys ();

		if (i < arrayLength) {
			for (int j = 0; j < arrayLength; j++) {
				PlayerPrefs.SetInt ("A"+j,arr[i,j]);

			}

			i=i+1;

		}
		winCondition(1);
			onClickEvent3rd ();
	}
	/// <summary>
	/// Third row link; copies row 2 and passes 2.
	/// </summary>
	public void onClickEvent3rd()
	{
		ClearLineKeys ();

		if (i < arrayLength) {
			for (int j = 0; j < arrayLength; j++) {
				PlayerPrefs.SetInt ("A"+j,arr[i,j]);

			}

			i=i+1;

		}
		winCondition(2);
		onClickEvent4th ();
	}
	/// <summary>
	/// Fourth row link; copies row 3 and passes 3.
	/// </summary>
	public void onClickEvent4th()
	{
		ClearLineKeys ();

		if (i < arrayLength) {
			for (int j = 0; j < arrayLength; j++) {
				PlayerPrefs.SetInt ("A"+j,arr[i,j]);

			}

			i=i+1;

		}
		winCondition(3);
		onClickEvent5th ();
	}
	/// <summary>
	/// Fifth row link; copies row 4, the last row, and passes 4.
	/// </summary>
	public void onClickEvent5th()
	{
		ClearLineKeys ();

		if (i < arrayLength) {
			for (int j = 0; j < arrayLength; j++) {
				PlayerPrefs.SetInt ("A"+j,arr[i,j]);

			}

			i=i+1;

		}
		winCondition(4);
		onClickEvent2 ();
			// i goes back to 0 only after onClickEvent2 returns, and that call runs every
			// remaining link, SwitchPlayer and GameDraw included, so the next click starts from
			// row 0 again.
			i = 0;
	}
	/// <summary>
	/// Column links use cursor m and copy arr[j, m], so key Aj holds row j of column m; m is 0 here
	/// and climbs by one per link.
	/// </summary>
	public void onClickEvent2()
	{
		ClearLineKeys ();
		if (m < arrayLength) { 
			for (int j = 0; j < arrayLength; j++) {
					
				// For column 2, A3 is arr[3,2], the cell shown by button 17.
				PlayerPrefs.SetInt ("A"+j,arr[j,m]);
			}
			m=m+1;
		}
		winCondition(5);
		onClickEvent22nd ();
	}
	/// <summary>
	/// Second column link; m is 1 on entry and the line number passed is 6.
	/// </summary>
	public void onClickEvent22nd()
	{
		ClearLineKeys ();

		if (m < arrayLength) {
			for (int j = 0; j < arrayLength; j++) {

				PlayerPrefs.SetInt ("A"+j,arr[j,m]);
						}
			m=m+1;

				}
		winCondition(6);
		onClickEvent23rd ();
	}
	/// <summary>
	/// Third column link; copies column 2 and passes 7.
	/// </summary>
	public void onClickEvent23rd()
	{
		ClearLineKeys ();

		if (m < arrayLength) {

			for (int j = 0; j < arrayLength; j++) {
				PlayerPrefs.SetInt ("A"+j,arr[j,m]);

			}
			m=m+1;

		}
		winCondition(7);
		onClickEvent24th ();
	}
	/// <summary>
	/// Fourth column link; copies column 3 and passes 8.
	/// </summary>
	public void onClickEvent24th()
	{
		ClearLineKeys ();

		if (m < arrayLength) {

			for (int j = 0; j < arrayLength; j++) {
				PlayerPrefs.SetInt ("A"+j,arr[j,m]);

			}

			m=m+1;

		}
		winCondition(8);
		onClickEvent25th ();
	}
	/// <summary>
	/// Fifth column link; copies column 4 and passes 9.
	/// </summary>
	public void onClickEvent25th()
	{
		ClearLineKeys ();
		if (m < arrayLength) {
			for (int j = 0; j < arrayLength; j++) {
				PlayerPrefs.SetInt ("A"+j,arr[j,m]);
			}
			m=m+1;
			// m goes back to 0 right after the increment, before winCondition(9); the copy above
			// has already used m = 4, and the next click starts at column 0.
			m=0;
		}
		winCondition(9);
		onClickEventCross ();
	}
	/// <summary>
	/// Copies the long diagonal (0,0) to (4,4) by stepping n and k together, then zeroes both. It
	/// counts on n and k being 0 on entry, which this link and onClickEvent2ndCross leave them at
	/// the end of every chain.
	/// </summary>
	public void onClickEventCross()
	{
		ClearLineKeys ();

		//start n=0, k=0
		//n=1, k=1
		//n=2, k=2
		//n=3, k=3
		//n=4, k=4

		if (n < arrayLength) {
			if (k < arrayLength) {
				for (int j = 0; j < arrayLength; j++) {
					// One key per step: A3 is arr[3,3], shown by button 18.
					PlayerPrefs.SetInt ("A"+j,arr[n,k]);
					n=n+1;
					k=k+1;
				}
			}	
			// k is shared with onClickEvent2ndCross, which sets it to 4 itself and zeroes it when
			// done.
			n=0;
			k=0;
		}
		winCondition(10);
		onClickEvent2ndCross ();
	}
	/// <summary>
	/// Copies the long anti-diagonal: o climbs from 0 while k falls from 4, giving (0,4), (1,3),
	/// (2,2), (3,1) and (4,0) in keys A0 to A4.
	/// </summary>
	public void onClickEvent2ndCross()
	{
		ClearLineKeys ();
		k = arrayLength - 1;

		//start o=0, k=4
		//o=1, k=3
		//o=2, k=2
		//o=3. k=1
		//o=4, k=0

		if (o < arrayLength) {
			if (k >= 0) {
				for (int j = 0; j < arrayLength; j++) {
					PlayerPrefs.SetInt ("A"+j,arr[o,k]);
					o=o+1;
					k=k-1;
				}
			}	
		}
		// Both are zeroed so that onClickEventCross finds k at 0 on the next click.
		o=0;
		k=0;
		winCondition(11);
		onClickEvent3rdCross ();
	}
	/// <summary>
	/// Copies the four cells (0,3), (1,2), (2,1) and (3,0) into A0 to A3, reading arr[b, a] with
	/// row b rising and column a falling. These are buttons 3, 7, 11 and 15, lit by case 12.
	/// </summary>
	public void onClickEvent3rdCross()
	{
		ClearLineKeys ();
		a = arrayLength - 2;
		b= 0;


//start a=3, b=0
		//        0,3
		//        1,2
		//        2,1
		//        3,0
//
		if (b < arrayLength) {
			if (a >= 0) {
				// arrayLength - 1 is four steps, the length of this diagonal, so A4 keeps the 0
				// from ClearLineKeys.
				for (int j = 0; j < arrayLength - 1; j++) {
					PlayerPrefs.SetInt ("A"+j,arr[b,a]);
					b=b+1;
					a=a-1;
				}
			}
		}	
				// a and b are set at the top of each four-cell diagonal link, so these resets do
				// not change what the next link reads.
				a = 0;
				b = 0;
		winCondition(12);
		onClickEvent4thCross ();
	}
	/// <summary>
	/// Copies (0,1), (1,2), (2,3) and (3,4) into A0 to A3, with row b and column a both climbing
	/// from 0 and 1. These are buttons 1, 7, 13 and 19, lit by case 13.
	/// </summary>
	public void onClickEvent4thCross()
	{
		ClearLineKeys ();
		a = 1;
		b= 0;


//start a=1, b=0
		//        0,1
		//        1,2
		//        2,3
		//        3,4
//
		if (b < arrayLength) {
			if (a >= 0) {
				for (int j = 0; j < arrayLength - 1; j++) {
					PlayerPrefs.SetInt ("A"+j,arr[b,a]);
					b=b+1;
					a=a+1;
				}
			}
		}	
				a = 0;
				b = 0;
		winCondition(13);
		onClickEvent5thCross ();
	}
	/// <summary>
	/// This is the four-cell anti-diagonal below the long one. Indexing is arr[a, b] with rows 4
	/// down to 1 and columns 1 up to 4, so the cells are (4,1), (3,2), (2,3), (1,4).
	/// </summary>
	public void onClickEvent5thCross()
	{
		ClearLineKeys ();
		a = 4;
		b= 1;	
//start a=4, b=1
		//        4,1
		//        3,2
		//        2,3
		//        1,4
//
		if (b < arrayLength) {
			if (a >= 0) {
				for (int j = 0; j < arrayLength - 1; j++) {
					// Here a is the row index, unlike the two links above; A0 is button 21 and A3
					// is button 9, and case 14 lights all four.
					PlayerPrefs.SetInt ("A"+j,arr[a,b]);
					b=b+1;
					a=a-1;
				}
			}
		}	
			a = 0;
			b = 0;
		winCondition(14);
		onClickEvent6thCross ();
	}
	/// <summary>
	/// Last link of the chain. It copies (4,3), (3,2), (2,1) and (1,0) into A0 to A3, stepping row
	/// a and column b down together from 4 and 3; these are buttons 23, 17, 11 and 5, lit by case
	/// 15.
	/// </summary>
	public void onClickEvent6thCross()
	{
		ClearLineKeys ();
		a = 4;
		b= 3;
	

		//start a=4, b=3
		//        4,3
		//        3,2
		//        2,1
		//        1,0

		if (b < arrayLength) {
			if (a >= 0) {
				for (int j = 0; j < arrayLength - 1; j++) {
					PlayerPrefs.SetInt ("A"+j,arr[a,b]);
					b=b-1;
					a=a-1;
				}
			}
		}	
			a = 0;
			b = 0;
		winCondition(15);

		// The turn is handed over only after every line has been checked for the player who moved,
		// and not at all after a win. GameDraw then runs last, so a win on the 25th mark sets isWin
		// before the draw test.
		if (!isWin) {
			SwitchPlayer ();
		}
		GameDraw ();
	}

	/// <summary>
	/// Sets every button non-interactable after a win; only resetEveryThing turns them back on, and
	/// Update leaves this flag alone.
	/// </summary>
	void allButtonFalse()
	{
		for (int i = 0; i < AllButtons.Length; i++)
			AllButtons[i].interactable = false;
	}


}
