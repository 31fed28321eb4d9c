/// <summary>
/// Runs both boards from the game selection screen, entered with Game3Start or Game5Start. For the
/// three-by-three board it checks that the result panel replaces the board after two seconds and
/// that TryAgain brings back an empty board. For the five-by-five board it checks a four-cell win,
/// a last-cell win, a draw, and that StartOver clears the tallies.
/// </summary>
public class GameSelectionTests
{
    [Fact]
    public void TheSmallBoardIsHiddenWhenItsResultShowsAndTryAgainBringsItBack()
    {
        Host host = Play.Start("game_selection").Lines("Game3Start");
        GameSelection selection = host.scene.Script<GameSelection>();
        Assert.True(selection.Game3.activeSelf);
        Assert.False(selection.SelectionPanel.activeSelf);
        // Ann's 0, 1 and 2 fill the top row, and the two-second wait lets the result panel replace
        // the board.
        host.Taps(0, 3, 1, 4, 2).Lines("wait 2");
        Assert.False(selection.Game3.activeSelf);
        Assert.True(host.scene.Script<TwodArray>().panelLast.activeSelf);
        host.Lines("TryAgain");
        Assert.True(selection.Game3.activeSelf);
        Assert.False(host.scene.Script<TwodArray>().panelLast.activeSelf);
        Assert.All(Enumerable.Range(0, 9), cell => Assert.Equal("Empty", Play.Mark(host, cell)));
        host.Lines("tap 4");
        Assert.Equal("Tick", Play.Mark(host, 4));
    }

    [Fact]
    public void TheLargeBoardWinsWithFourAndStartOverClearsTheTallies()
    {
        Host host = Play.Start("game_selection").Lines("Game5Start").Taps(0, 5, 1, 6, 2, 7, 3);
        myscriptextra board = host.scene.Script<myscriptextra>();
        // The score counts at once, before the two-second wait that swaps the game panel for the
        // result panel.
        Assert.Equal("1", board.player1ScoreText.text);
        Assert.Equal(new[] { 0, 1, 2, 3 }, Play.Lit(host));
        host.Lines("wait 2");
        Assert.True(board.panelLast.activeSelf);
        Assert.False(board.panelGame.activeSelf);
        // After StartOver the scene is still game_selection, and the board opened again starts
        // with a score of 0.
        host.Lines("StartOver", "Game5Start");
        Assert.Equal("game_selection", host.scene.name);
        Assert.Equal("0", host.scene.Script<myscriptextra>().player1ScoreText.text);
    }

    [Fact]
    public void ALineOnTheLastFreeCellOfTheLargeBoardIsAWinNotADraw()
    {
        Host host = Play.Start("game_selection").Lines("Game5Start").Taps(Board5Tests.LastCellWins);
        myscriptextra board = host.scene.Script<myscriptextra>();
        Assert.Equal("1", board.player1ScoreText.text);
        Assert.Equal("0", board.drawScoreText.text);
    }

    [Fact]
    public void ADrawOnTheLargeBoardHandsOverTheStart()
    {
        Host host = Play.Start("game_selection").Lines("Game5Start").Taps(Board5Tests.Draw);
        Assert.Equal("1", host.scene.Script<myscriptextra>().drawScoreText.text);
        host.Lines("TryAgain", "tap 0");
        Assert.Equal("Tick", Play.Mark(host, 0));
    }
}
