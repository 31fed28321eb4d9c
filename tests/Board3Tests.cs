/// <summary>
/// Each test plays the 3x3 timed game through the host and then checks texts, panels and marks on
/// the scene's TwodArray and GamePlay scripts. The taps alternate between the players, starting
/// with the first, so 0, 3, 1, 4, 2 gives the first player the top row.
/// </summary>
public class Board3Tests
{
    [Fact]
    public void ALineOfThreeWinsAndTheOtherPlayerStartsTheNextRound()
    {
        // The first player holds 0 and 1 and the second holds 3 and 4, so the fifth tap completes
        // the top row.
        Host host = Play.Game(3).Taps(0, 3, 1, 4, 2);
        TwodArray board = host.scene.Script<TwodArray>();
        Assert.Equal("Ann Wins", board.playerWin.text);
        Assert.Equal("1", board.player1ScoreText.text);
        Assert.Equal(new[] { 0, 1, 2 }, Play.Lit(host));
        Assert.True(Play.Locked(host));
        // 1.85 seconds after the win the board is still locked, so tap 5 leaves the cell Empty,
        // and the result panel is still hidden. It appears within the next 0.1 seconds.
        host.Lines("wait 1.85", "tap 5");
        Assert.Equal("Empty", Play.Mark(host, 5));
        Assert.False(board.panelLast.activeSelf);
        host.Lines("wait 0.1");
        Assert.True(board.panelLast.activeSelf);
        // The test expects TryAgain to clear the marks, keep the score and give the first turn to
        // the second player, whose mark is Tick.
        host.Lines("TryAgain");
        Assert.False(board.panelLast.activeSelf);
        Assert.Equal("Bob Turns", board.CurrentPlayer.text);
        Assert.Equal("1", board.player1ScoreText.text);
        Assert.Equal("Empty", Play.Mark(host, 0));
        host.Lines("tap 4");
        Assert.Equal("Tick", Play.Mark(host, 4));
    }

    [Fact]
    public void NineMarksWithoutALineAreADraw()
    {
        // The first player ends with 0, 2, 3, 7, 8 and the second with 1, 4, 5, 6, so neither has
        // a line of three.
        Host host = Play.Game(3).Taps(0, 1, 2, 4, 3, 5, 7, 6, 8);
        TwodArray board = host.scene.Script<TwodArray>();
        Assert.Equal("Game Draw", board.playerWin.text);
        Assert.Equal("1", board.drawScoreText.text);
        Assert.True(board.panelLast.activeSelf);
    }

    [Fact]
    public void TheTurnPassesWhenTheTimerRunsOut()
    {
        // The test expects the warning sound to start between 6.9 and 7.1 seconds, the turn to
        // pass between 9.9 and 10.1, and the time-up dialog to close between 11.6 and 12.2.
        Host host = Play.Game(3).Lines("wait 6.9");
        GamePlay timer = host.scene.Script<GamePlay>();
        Assert.False(timer.timmer.isPlaying);
        host.Lines("wait 0.2");
        Assert.True(timer.timmer.isPlaying);
        host.Lines("wait 2.8");
        Assert.Equal("Ann Turns", host.scene.Script<TwodArray>().CurrentPlayer.text);
        Assert.False(timer.TimeUpDialogue.activeSelf);
        host.Lines("wait 0.2");
        Assert.Equal("Bob Turns", host.scene.Script<TwodArray>().CurrentPlayer.text);
        Assert.True(timer.TimeUpDialogue.activeSelf);
        host.Lines("wait 1.5");
        Assert.True(timer.TimeUpDialogue.activeSelf);
        host.Lines("wait 0.6");
        Assert.False(timer.TimeUpDialogue.activeSelf);
    }

    [Fact]
    public void ALineOnTheLastFreeCellIsAWinNotADraw()
    {
        // The ninth tap, on cell 8, completes the first player's diagonal 0, 4, 8, so the full
        // board counts as that win.
        Host host = Play.Game(3).Taps(0, 1, 2, 3, 4, 5, 7, 6, 8);
        TwodArray board = host.scene.Script<TwodArray>();
        Assert.Equal("Ann Wins", board.playerWin.text);
        Assert.Equal("0", board.drawScoreText.text);
    }

    [Fact]
    public void ResetClearsTheBoardAndKeepsTheScores()
    {
        Host host = Play.Game(3).Taps(0, 3, 1, 4, 2).Lines("myResetBtn");
        TwodArray board = host.scene.Script<TwodArray>();
        Assert.Equal("1", board.player1ScoreText.text);
        Assert.Equal("Empty", Play.Mark(host, 0));
        Assert.Empty(Play.Lit(host));
        Assert.False(Play.Locked(host));
        // The win's end panel, due two seconds after it, does not come up over the new round.
        host.Lines("wait 2");
        Assert.False(board.panelLast.activeSelf);
    }

    [Fact]
    public void AMoveCompletingTwoLinesScoresOnceAndHandsOverTheStart()
    {
        // The last tap, on cell 0, completes the top row 0, 1, 2 and the diagonal 0, 4, 8 at once.
        Host host = Play.Game(3).Taps(1, 3, 2, 5, 4, 6, 8, 7, 0);
        TwodArray board = host.scene.Script<TwodArray>();
        Assert.Equal("1", board.player1ScoreText.text);
        host.Lines("wait 2", "TryAgain");
        Assert.Equal("Bob Turns", board.CurrentPlayer.text);
    }
}
