/*
 * Runs a two-player game on a 3x3 grid of buttons, keeping the score across rounds. A cell's
 * button calls FirstRowEntry, SecondRowEntry or ThirdRowEntry with a column, which writes 1 or 2
 * into arr for the player to move and starts a chain of eight line checks at onClickEvent. Each
 * link in the chain copies one row, column or diagonal of arr into the PlayerPrefs keys A0, A1 and
 * A2, then calls winCondition with that line's number. After the last check the turn passes unless
 * a line was won, and DrawCheck ends the round after nine moves. resetEveryThing starts each round
 * from the WhoseTurn preference, which every finished round flips.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class TwodArray : MonoBehaviour
{
    public AudioSource ac, timer, failed, completelevel;
    public AudioClip ad, ad1, ad2;
    /// <summary>
    /// i and m are the row and column cursors of the check chain, and n, k and o index the
    /// diagonals; all are back at 0 when a chain finishes.
    /// </summary>
    int i, k, m, n, o;
    int arrayLength;
    public Sprite Tick, Cross, EmptySprite;
    public Button[] AllButtons;
    public Text CurrentPlayer, Player1Name, Player2Name;
    /// <summary>
    /// Moves made this round; DrawCheck tests it against 9, the number of cells.
    /// </summary>
    int count;
    /// <summary>
    /// Board in row-major order: 0 is an empty cell, 1 a mark of player 1, 2 a mark of player 2.
    /// </summary>
    int[,] arr = new int[3, 3];
    public GameObject panelGame3, panelGame5, panelLast;
    bool isWin;
    public bool gameEnd;
    public Text player1ScoreText, player2ScoreText, drawScoreText;
    int player1Score, Player2Score, drawScore, randomization;
    public GamePlay gp;
    public Sprite Player1Sprite, Player2Sprite, Player1SpriteInactive, Player2SpriteInactive;
    public Image Player1NameBox, Player2NameBox;
    public TwodArray1 tda1;
    public Color color;
    int roundEnds;
    public Text playerWin;
    bool player1Turn;

    // Use this for initialization
    void Start()
    {
        // A Sounds value of 1 mutes all four audio sources; any other value, including an unset
        // key, leaves them audible.
        if (PlayerPrefs.GetInt("Sounds") == 1)
        {
            ac.mute = true;
            timer.mute = true;
            failed.mute = true;
            completelevel.mute = true;
        }
        else
        {
            ac.mute = false;
            timer.mute = false;
            failed.mute = false;
            completelevel.mute = false;
        }

        resetEveryThing();
    }

    public void myResetBtn()
    {
        ac.PlayOneShot(ad);

        // The same stop-then-flag pair on gp appears wherever a turn or a round ends.
        gp.timmer.Stop();
        gp.timmmmer = true;

        resetEveryThing();
    }

    /// <summary>
    /// Clears the board and the round state but not the three tallies, which are only shown again,
    /// so scores carry from round to round.
    /// </summary>
    public void resetEveryThing()
    {
        MoPubAds.hideBanner();

        completelevel.Stop();

        gp.ResetTime();

        gameEnd = false;

        // A win's GameEnd still waiting on its two seconds would cover the new round.
        CancelInvoke("GameEnd");
        panelLast.SetActive(false);

        player1ScoreText.text = player1Score.ToString();
        player2ScoreText.text = Player2Score.ToString();
        drawScoreText.text = drawScore.ToString();
        CurrentPlayer.gameObject.SetActive(true);

        isWin = false;

        Player1Name.text = PlayerPrefs.GetString("Player1");
        Player2Name.text = PlayerPrefs.GetString("Player2");

        // WhoseTurn 0 gives the first move to player 1 and any other value to player 2; the end of
        // each round flips it.
        if (PlayerPrefs.GetInt("WhoseTurn") == 0)
        {
            player1Turn = true;
            CurrentPlayer.text = PlayerPrefs.GetString("Player1") + " Turns";
            Player1NameBox.sprite = Player1Sprite;
            Player2NameBox.sprite = Player2SpriteInactive;
        }
        else
        {
            player1Turn = false;
            CurrentPlayer.text = PlayerPrefs.GetString("Player2") + " Turns";
            Player2NameBox.sprite = Player2Sprite;
            Player1NameBox.sprite = Player1SpriteInactive;
        }

        arrayLength = 3;

        arr[0, 0] = 0;
        arr[0, 1] = 0;
        arr[0, 2] = 0;
        arr[1, 0] = 0;
        arr[1, 1] = 0;
        arr[1, 2] = 0;
        arr[2, 0] = 0;
        arr[2, 1] = 0;
        arr[2, 2] = 0;
        // Cells are matched to buttons by index row * 3 + column, the order the highlight cases in
        // winCondition use. The Animator is switched off so that a previous win's highlight stops.
        for (int i = 0; i < AllButtons.Length; i++)
        {
            AllButtons[i].GetComponent<Image>().sprite = EmptySprite;
            AllButtons[i].GetComponent<Image>().color = color;
            AllButtons[i].interactable = true;
            AllButtons[i].GetComponent<Animator>().enabled = false;
        }
        count = 0;
        roundEnds = 0;
    }

    public void Exit()
    {
        ac.PlayOneShot(ad);

        // Loads the scene by name, leaving this round's scores behind.
        Application.LoadLevel("main_menu");
    }

    void onEnable()
    {
        // Sets player 1 as the one to move regardless of WhoseTurn.
        Player1Name.text = PlayerPrefs.GetString("Player1");
        Player2Name.text = PlayerPrefs.GetString("Player2");
        CurrentPlayer.text = PlayerPrefs.GetString("Player1") + " Turns";
    }

    public void TryAgain()
    {
        ac.PlayOneShot(ad);

        resetEveryThing();
    }

    /// <summary>
    /// Hands over the turn through SwitchPlayer1, so the timer keeps running and no sound plays.
    /// </summary>
    public void checkForEmpty()
    {
        SwitchPlayer1();
    }

    /// <summary>
    /// Reads player1Turn, so it must run before the row entry method for the same cell, whose check
    /// chain can flip the turn. Player 1 gets Cross and player 2 Tick, and the cell stops taking
    /// clicks.
    /// </summary>
    public void ChangeSprite(int val)
    {
        if (player1Turn)
        {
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
    /// val is the column, 0 to 2; the row is fixed by the method, so the three entry methods
    /// together cover all nine cells.
    /// </summary>
    public void FirstRowEntry(int val)
    {
        if (player1Turn)
        {
            arr[0, val] = 1;
        }
        else
        {
            arr[0, val] = 2;
        }
        onClickEvent();
    }

    public void SecondRowEntry(int val)
    {
        if (player1Turn)
        {
            arr[1, val] = 1;
        }
        else
        {
            arr[1, val] = 2;
        }
        onClickEvent();
    }

    public void ThirdRowEntry(int val)
    {
        if (player1Turn)
        {
            arr[2, val] = 1;
        }
        else
        {
            arr[2, val] = 2;
        }
        onClickEvent();
    }

    /// <summary>
    /// Used at the end of every move that wins no line. It stops the turn timer and plays a sound
    /// tied to the player who is about to move.
    /// </summary>
    public void SwitchPlayer()
    {
        gp.timmer.Stop();
        gp.timmmmer = true;
        if (player1Turn)
        {
            player1Turn = false;
            CurrentPlayer.text = PlayerPrefs.GetString("Player2") + " Turns";
            Player2NameBox.sprite = Player2Sprite;
            Player1NameBox.sprite = Player1SpriteInactive;
            ac.PlayOneShot(ad1);
        }
        else
        {
            player1Turn = true;
            CurrentPlayer.text = PlayerPrefs.GetString("Player1") + " Turns";
            Player1NameBox.sprite = Player1Sprite;
            Player2NameBox.sprite = Player2SpriteInactive;
            ac.PlayOneShot(ad2);
        }
    }

    /// <summary>
    /// Same turn change as SwitchPlayer without stopping the timer or playing a sound.
    /// </summary>
    public void SwitchPlayer1()
    {
        if (player1Turn)
        {
            player1Turn = false;
            CurrentPlayer.text = PlayerPrefs.GetString("Player2") + " Turns";
            Player2NameBox.sprite = Player2Sprite;
            Player1NameBox.sprite = Player1SpriteInactive;
        }
        else
        {
            player1Turn = true;
            CurrentPlayer.text = PlayerPrefs.GetString("Player1") + " Turns";
            Player1NameBox.sprite = Player1Sprite;
            Player2NameBox.sprite = Player2SpriteInactive;
        }
    }

    /// <summary>
    /// Runs every frame. While gp.delay is set it switches off the Button components themselves,
    /// which is separate from interactable, so cells already taken stay locked when delay clears.
    /// </summary>
    void Update()
    {
        if (gp.delay)
        {
            for (int i = 0; i < AllButtons.Length; i++)
            {
                AllButtons[i].GetComponent<Button>().enabled = false;
            }
        }
        else
        {
            for (int i = 0; i < AllButtons.Length; i++)
            {
                AllButtons[i].GetComponent<Button>().enabled = true;
            }
        }
    }

    /// <summary>
    /// Shows the end panel and hides the board panel for the current game type: games 1 hides
    /// panelGame3 and games 2 hides panelGame5. Any other value leaves both as they are.
    /// </summary>
    public void GameEnd()
    {
        panelLast.SetActive(true);
        if (GameSelection.games == 1)
        {
            panelGame3.SetActive(false);
        }

        if (GameSelection.games == 2)
        {
            panelGame5.SetActive(false);
        }
        completelevel.Play();
    }

    /// <summary>
    /// Runs after all eight checks, so a ninth move that wins has already set isWin and is not
    /// counted as a draw. Example: count reaches 9 with no line won, drawScore rises by one and
    /// WhoseTurn flips, so the other player opens the next round.
    /// </summary>
    public void DrawCheck()
    {
        if (count == 9 && !isWin)
        {
            gp.timmer.Stop();
            gp.timmmmer = true;
            // roundEnds lets a tally rise once per round even if the end checks run again;
            // resetEveryThing sets it back to 0.
            roundEnds++;
            if (roundEnds == 1)
            {
                drawScore++;
            }
            drawScoreText.text = drawScore.ToString();
            // A draw opens panelLast right away, with no delay.
            playerWin.text = "Game Draw";
            panelLast.SetActive(true);
            CurrentPlayer.gameObject.SetActive(false);

            if (PlayerPrefs.GetInt("WhoseTurn") == 0)
            {
                PlayerPrefs.SetInt("WhoseTurn", 1);
            }
            else
            {
                PlayerPrefs.SetInt("WhoseTurn", 0);
            }
            gameEnd = true;
        }
    }

    /// <summary>
    /// Scores the line held in A0..A2 for whichever player player1Turn names. A line full of the
    /// other player's marks is ignored here.
    /// </summary>
    public void winCondition(int val)
    {
        if (player1Turn)
        {
            if (PlayerPrefs.GetInt("A0") == 1 && PlayerPrefs.GetInt("A1") == 1 && PlayerPrefs.GetInt("A2") == 1)
            {
                Debug.Log("Player 1 Wins");
                playerWin.text = PlayerPrefs.GetString("Player1") + " Wins";
                // The end panel comes up two seconds later so the highlight animation can be seen
                // first. Only a draw, in DrawCheck, turns panelLast on at once.
                Invoke("GameEnd", 2f);

                isWin = true;
                // Locks every cell so no move can follow a win; resetEveryThing unlocks them.
                allButtonFalse();
                roundEnds++;
                gameEnd = true;
                gp.timmer.Stop();
                gp.timmmmer = true;
                // Several lines can be completed by one move, so each call adds to roundEnds, but
                // only the first raises the score.
                if (roundEnds == 1)
                {
                    player1Score++;
                    // WhoseTurn flips only with the first scoring line, so a move that completes
                    // two lines still changes the starter once.
                    if (PlayerPrefs.GetInt("WhoseTurn") == 0)
                    {
                        PlayerPrefs.SetInt("WhoseTurn", 1);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("WhoseTurn", 0);
                    }
                }
                CurrentPlayer.gameObject.SetActive(false);
                player1ScoreText.text = player1Score.ToString();
                // Starts the highlight animation on the three buttons of the won line, with button
                // index row * 3 + column. Example: val 4 is column 1, buttons 1, 4 and 7.
                switch (val)
                {
                    case 0:
                        AllButtons[0].GetComponent<Animator>().enabled = true;
                        AllButtons[1].GetComponent<Animator>().enabled = true;
                        AllButtons[2].GetComponent<Animator>().enabled = true;
                        Debug.Log("1st Row");
                        break;
                    case 1:
                        AllButtons[3].GetComponent<Animator>().enabled = true;
                        AllButtons[4].GetComponent<Animator>().enabled = true;
                        AllButtons[5].GetComponent<Animator>().enabled = true;
                        Debug.Log("2nd Row");
                        break;
                    case 2:
                        AllButtons[6].GetComponent<Animator>().enabled = true;
                        AllButtons[7].GetComponent<Animator>().enabled = true;
                        AllButtons[8].GetComponent<Animator>().enabled = true;
                        Debug.Log("3rd Row");
                        break;
                    case 3:
                        AllButtons[0].GetComponent<Animator>().enabled = true;
                        AllButtons[3].GetComponent<Animator>().enabled = true;
                        AllButtons[6].GetComponent<Animator>().enabled = true;
                        Debug.Log("1st Column");
                        break;
                    case 4:
                        AllButtons[1].GetComponent<Animator>().enabled = true;
                        AllButtons[4].GetComponent<Animator>().enabled = true;
                        AllButtons[7].GetComponent<Animator>().enabled = true;
                        Debug.Log("2nd Column");
                        break;
                    case 5:
                        AllButtons[2].GetComponent<Animator>().enabled = true;
                        AllButtons[5].GetComponent<Animator>().enabled = true;
                        AllButtons[8].GetComponent<Animator>().enabled = true;
                        Debug.Log("3rd Column");
                        break;
                    case 6:
                        AllButtons[0].GetComponent<Animator>().enabled = true;
                        AllButtons[4].GetComponent<Animator>().enabled = true;
                        AllButtons[8].GetComponent<Animator>().enabled = true;
                        Debug.Log("1st Cross");
                        break;
                    case 7:
                        AllButtons[2].GetComponent<Animator>().enabled = true;
                        AllButtons[4].GetComponent<Animator>().enabled = true;
                        AllButtons[6].GetComponent<Animator>().enabled = true;
                        Debug.Log("2nd Cross");
                        break;
                    default:
                        break;
                }
            }
        }
        else
        {
            // Player 2's branch takes the same steps as player 1's, in a slightly different order,
            // and scores Player2Score.
            if (PlayerPrefs.GetInt("A0") == 2 && PlayerPrefs.GetInt("A1") == 2 && PlayerPrefs.GetInt("A2") == 2)
            {
                Debug.Log("Player 2 Wins");
                playerWin.text = PlayerPrefs.GetString("Player2") + " Wins";
                Invoke("GameEnd", 2f);
                allButtonFalse();
                roundEnds++;
                gp.timmer.Stop();
                gp.timmmmer = true;
                isWin = true;
                if (roundEnds == 1)
                {
                    Player2Score++;
                    if (PlayerPrefs.GetInt("WhoseTurn") == 0)
                    {
                        PlayerPrefs.SetInt("WhoseTurn", 1);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("WhoseTurn", 0);
                    }
                }
                gameEnd = true;
                player2ScoreText.text = Player2Score.ToString();
                CurrentPlayer.gameObject.SetActive(false);
                switch (val)
                {
                    case 0:
                        AllButtons[0].GetComponent<Animator>().enabled = true;
                        AllButtons[1].GetComponent<Animator>().enabled = true;
                        AllButtons[2].GetComponent<Animator>().enabled = true;
                        Debug.Log("1st Row");
                        break;
                    case 1:
                        AllButtons[3].GetComponent<Animator>().enabled = true;
                        AllButtons[4].GetComponent<Animator>().enabled = true;
                        AllButtons[5].GetComponent<Animator>().enabled = true;
                        Debug.Log("2nd Row");
                        break;
                    case 2:
                        AllButtons[6].GetComponent<Animator>().enabled = true;
                        AllButtons[7].GetComponent<Animator>().enabled = true;
                        AllButtons[8].GetComponent<Animator>().enabled = true;
                        Debug.Log("3rd Row");
                        break;
                    case 3:
                        AllButtons[0].GetComponent<Animator>().enabled = true;
                        AllButtons[3].GetComponent<Animator>().enabled = true;
                        AllButtons[6].GetComponent<Animator>().enabled = true;
                        Debug.Log("1st Column");
                        break;
                    case 4:
                        AllButtons[1].GetComponent<Animator>().enabled = true;
                        AllButtons[4].GetComponent<Animator>().enabled = true;
                        AllButtons[7].GetComponent<Animator>().enabled = true;
                        Debug.Log("2nd Column");
                        break;
                    case 5:
                        AllButtons[2].GetComponent<Animator>().enabled = true;
                        AllButtons[5].GetComponent<Animator>().enabled = true;
                        AllButtons[8].GetComponent<Animator>().enabled = true;
                        Debug.Log("3rd Column");
                        break;
                    case 6:
                        AllButtons[0].GetComponent<Animator>().enabled = true;
                        AllButtons[4].GetComponent<Animator>().enabled = true;
                        AllButtons[8].GetComponent<Animator>().enabled = true;
                        Debug.Log("1st Cross");
                        break;
                    case 7:
                        AllButtons[2].GetComponent<Animator>().enabled = true;
                        AllButtons[4].GetComponent<Animator>().enabled = true;
                        AllButtons[6].GetComponent<Animator>().enabled = true;
                        Debug.Log("2nd Cross");
                        break;
                    default:
                        break;
                }
            }
        }
    }

    /// <summary>
    /// First link of the check chain and the only place count rises, once per move. With i at 0 it
    /// copies row 0 into A0 to A2 before checking it.
    /// </summary>
    public void onClickEvent()
    {
        count++;
        if (i < arrayLength)
        {
            for (int j = 0; j < arrayLength; j++)
            {
                // The board is copied into PlayerPrefs one line at a time because winCondition
                // reads the line only from A0, A1 and A2, so the copy must come before each check.
                PlayerPrefs.SetInt("A" + j, arr[i, j]);
            }
            i++;
        }
        winCondition(0);
        onClickEvent2nd();
    }

    public void onClickEvent2nd()
    {
        if (i < arrayLength)
        {
            for (int j = 0; j < arrayLength; j++)
            {
                PlayerPrefs.SetInt("A" + j, arr[i, j]);
            }
            i++;
        }
        winCondition(1);
        onClickEvent3rd();
    }

    public void onClickEvent3rd()
    {
        if (i < arrayLength)
        {
            for (int j = 0; j < arrayLength; j++)
            {
                PlayerPrefs.SetInt("A" + j, arr[i, j]);
            }
            i++;
        }
        winCondition(2);
        onClickEvent2();
        // i goes back to 0 only after the column and diagonal checks return, so the next move
        // starts again at row 0.
        i = 0;
    }

    public void onClickEvent2()
    {
        if (m < arrayLength)
        {
            for (int j = 0; j < arrayLength; j++)
            {
                PlayerPrefs.SetInt("A" + j, arr[j, m]);
            }
            m++;
        }
        winCondition(3);
        onClickEvent22nd();
    }

    public void onClickEvent22nd()
    {
        if (m < arrayLength)
        {
            for (int j = 0; j < arrayLength; j++)
            {
                PlayerPrefs.SetInt("A" + j, arr[j, m]);
            }
            m++;
        }
        winCondition(4);
        onClickEvent23rd();
    }

    public void onClickEvent23rd()
    {
        if (m < arrayLength)
        {
            for (int j = 0; j < arrayLength; j++)
            {
                PlayerPrefs.SetInt("A" + j, arr[j, m]);
            }
            m++;
            m = 0;
        }
        winCondition(5);
        onClickEventCross();
    }

    public void onClickEventCross()
    {
        if (n < arrayLength)
        {
            if (k < arrayLength)
            {
                for (int j = 0; j < arrayLength; j++)
                {
                    PlayerPrefs.SetInt("A" + j, arr[n, k]);
                    n++;
                    k++;
                }
            }
            // Resetting n and k here keeps both at 0 for the next move's chain.
            n = 0;
            k = 0;
        }
        winCondition(6);
        onClickEvent2ndCross();
    }

    public void onClickEvent2ndCross()
    {
        k = arrayLength - 1;
        if (o < arrayLength && k >= 0)
        {
            for (int j = 0; j < arrayLength; j++)
            {
                PlayerPrefs.SetInt("A" + j, arr[o, k]);
                o++;
                k--;
            }
        }
        // Both indices go back to 0 so the next move starts the diagonals over; k is set to 2
        // again on entry anyway.
        o = 0;
        k = 0;
        winCondition(7);
        // The turn is handed over after all eight checks, because each check tests the player who
        // just moved through player1Turn. Flipping it first would test the wrong mark. A win ends
        // the round, so no turn is handed over.
        if (!isWin)
        {
            SwitchPlayer();
        }
        // DrawCheck runs after the turn has passed, so on a draw the turn display has already
        // moved on before CurrentPlayer is hidden.
        DrawCheck();
    }

    /// <summary>
    /// Sets only interactable; the Button components that Update switches on and off are left as
    /// they are.
    /// </summary>
    void allButtonFalse()
    {
        for (int i = 0; i < AllButtons.Length; i++)
        {
            AllButtons[i].interactable = false;
        }
    }
}
