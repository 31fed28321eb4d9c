/// <summary>
/// Plays the five-by-five board through Play.Game(5), with taps alternating between Ann and Bob and
/// cells numbered row by row from 0 to 24. The tests check four in a row along a row or a four-cell
/// diagonal, a draw over all 25 cells, a win on the last free cell, the fifteen-second turn, and a
/// reset that keeps the scores.
/// </summary>
public class Board5Tests
{
    // Thirteen marks of the first player and twelve of the second, with no four in a row anywhere.
    public static readonly int[] Draw = { 0, 1, 4, 2, 6, 3, 8, 5, 11, 7, 12, 9, 13, 10, 15, 14, 17, 16, 19, 18, 20, 21, 22, 23, 24 };

    // No line until the 25th mark, on cell 0, completes the first column for the first player.
    public static readonly int[] LastCellWins = { 1, 3, 2, 6, 4, 8, 5, 9, 7, 11, 10, 12, 13, 17, 14, 18, 15, 19, 16, 20, 22, 21, 24, 23, 0 };

    [Fact]
    public void FourInARowWinsOnARowAndOnAShortDiagonal()
    {
        Host host = Play.Game(5).Taps(0, 5, 1, 6, 2, 7);
        TwodArray1 board = host.scene.Script<TwodArray1>();
        Assert.Equal("0", board.player1ScoreText.text);
        // Tap 3 is Ann's fourth mark in the top row, so the score goes from 0 to 1, the four cells
        // light and every cell is locked.
        host.Lines("tap 3");
        Assert.Equal("Ann Wins", board.playerWin.text);
        Assert.Equal("1", board.player1ScoreText.text);
        Assert.Equal(new[] { 0, 1, 2, 3 }, Play.Lit(host));
        Assert.True(Play.Locked(host));
        // Bob opens the second round, so his marks at 3, 7, 11 and 15 run down the four-cell
        // diagonal from the top row's fourth cell to the left edge.
        host.Lines("wait 2", "TryAgain").Taps(3, 20, 7, 21, 11, 22, 15);
        Assert.Equal("Bob Wins", board.playerWin.text);
        Assert.Equal("1", board.player2ScoreText.text);
        Assert.Equal(new[] { 3, 7, 11, 15 }, Play.Lit(host));
    }

    [Fact]
    public void TwentyFiveMarksWithoutALineAreADraw()
    {
        Host host = Play.Game(5).Taps(Draw);
        TwodArray1 board = host.scene.Script<TwodArray1>();
        Assert.Equal("Game Draw", board.playerWin.text);
        Assert.Equal("1", board.drawScoreText.text);
        Assert.True(board.panelLast.activeSelf);
    }

    [Fact]
    public void TheTurnTimerRunsFifteenSeconds()
    {
        Host host = Play.Game(5).Lines("wait 14.9");
        GamePlay1 timer = host.scene.Script<GamePlay1>();
        TwodArray1 board = host.scene.Script<TwodArray1>();
        Assert.False(timer.TimeUpDialogue.activeSelf);
        Assert.Equal("Player1Sprite", board.Player1NameBox.sprite.name);
        // 14.9 plus 0.2 is 15.1 seconds, past the limit, so the time-up dialogue shows and the
        // turn passes to the second player.
        host.Lines("wait 0.2");
        Assert.True(timer.TimeUpDialogue.activeSelf);
        Assert.Equal("Player2Sprite", board.Player2NameBox.sprite.name);
    }

    [Fact]
    public void ALineOnTheLastFreeCellIsAWinNotADraw()
    {
        Host host = Play.Game(5).Taps(LastCellWins);
        TwodArray1 board = host.scene.Script<TwodArray1>();
        Assert.Equal("Ann Wins", board.playerWin.text);
        Assert.Equal("0", board.drawScoreText.text);
        Assert.Equal(new[] { 0, 5, 10, 15 }, Play.Lit(host));
    }

    [Fact]
    public void FiveInARowLightsAllFive()
    {
        // Ann's 0, 1, 3 and 4 leave a gap, so no four are in a row until 2 fills it, and then all
        // five light.
        Host host = Play.Game(5).Taps(0, 5, 1, 6, 3, 7, 4, 10, 2);
        Assert.Equal(new[] { 0, 1, 2, 3, 4 }, Play.Lit(host));
    }

    [Fact]
    public void ResetClearsTheBoardAndKeepsTheScores()
    {
        Host host = Play.Game(5).Taps(0, 5, 1, 6, 2, 7, 3).Lines("ResetGame");
        TwodArray1 board = host.scene.Script<TwodArray1>();
        Assert.Equal("1", board.player1ScoreText.text);
        Assert.Equal("Empty", Play.Mark(host, 0));
        Assert.Empty(Play.Lit(host));
        Assert.False(Play.Locked(host));
    }
}
