/*
 * Drives the splash, main menu, mode choice and name screens by button names, key presses, typed
 * text and waits, and checks which scene is loaded after each step. Settings the screens share
 * travel through PlayerPrefs: the sound switch as Sounds, the names as Player1 and Player2, and a
 * score as PlayerOneScore. Ads and the store page are checked through the lines the game writes to
 * standard output, captured with Play.Output.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuTests
{
    [Fact]
    public void SplashLoadsTheMainMenuAfterThreeSeconds()
    {
        // 2.9 seconds still show the splash; 0.1 more reaches 3.0 and the main menu loads.
        Host host = Play.Start("splash").Lines("wait 2.9");
        Assert.Equal("splash", host.scene.name);
        host.Lines("wait 0.1");
        Assert.Equal("main_menu", host.scene.name);
    }

    [Fact]
    public void SoundSwitchMutesAndIsKeptForTheNextScreens()
    {
        Host host = Play.Start("main_menu").Lines("SoundsOnOff");
        MainMenu menu = host.scene.Script<MainMenu>();
        Assert.True(menu.ac.mute);
        Assert.Equal("SoundOff", menu.SoundButton.GetComponent<Image>().sprite.name);
        Assert.Equal(1, PlayerPrefs.GetInt("Sounds"));
        // The muted state, stored as 1 under Sounds, is also applied by the mode selection screen,
        // and after Back the menu shows it again with the SoundOff image.
        host.Lines("playButton");
        Assert.True(host.scene.Script<ModeSelection>().ac.mute);
        host.Lines("Back");
        menu = host.scene.Script<MainMenu>();
        Assert.True(menu.ac.mute);
        Assert.Equal("SoundOff", menu.SoundButton.GetComponent<Image>().sprite.name);
        host.Lines("SoundsOnOff");
        Assert.False(menu.ac.mute);
        Assert.Equal("SoundOn", menu.SoundButton.GetComponent<Image>().sprite.name);
        Assert.Equal(0, PlayerPrefs.GetInt("Sounds"));
    }

    [Fact]
    public void BackKeyOpensTheExitPanelOnce()
    {
        Host host = Play.Start("main_menu");
        GameObject panel = host.scene.Script<MainMenu>().panelExit;
        // Two Escape presses show the exit panel, and the interstitial line appears exactly once
        // in the captured output.
        string output = Play.Output(() => host.Lines("key Escape", "key Escape"));
        Assert.True(panel.activeSelf);
        Assert.Single(output.Split('\n'), line => line.Contains("interstitial " + MoPubAds._interstitialOnStartId + " shown"));
        host.Lines("NoBtn");
        Assert.False(panel.activeSelf);
        Assert.False(host.Quit);
        // NoBtn only hid the panel; Escape opens it again and yesBtn is what sets Quit.
        host.Lines("key Escape", "yesBtn");
        Assert.True(host.Quit);
    }

    [Fact]
    public void RateUsOpensTheStorePage()
    {
        Host host = Play.Start("main_menu");
        Assert.Contains("open market://details?id=" + Application.identifier, Play.Output(() => host.Lines("rateUs")));
    }

    [Fact]
    public void MainMenuShowsAdsAndAGameHidesTheBanner()
    {
        // host is assigned inside the lambda so the ad lines written while the menu starts are
        // captured.
        Host host = null;
        string menu = Play.Output(() => host = Play.Start("main_menu"));
        Assert.Contains("banner " + MoPubAds._bannerAdUnitId + " set up at BOTTOM_CENTER", menu);
        Assert.Contains("interstitial " + MoPubAds._interstitialOnStartId + " shown", menu);
        Assert.Contains("banner hidden", Play.Output(() => host.Lines("playButton", "Select", "StartBtn")));
    }

    [Fact]
    public void ModeChoiceLeadsToTheChosenBoard()
    {
        Host host = Play.Start("main_menu");
        // Set before the mode screen so the check below shows that reaching the Game5 choice
        // resets it to 0.
        PlayerPrefs.SetInt("PlayerOneScore", 3);
        host.Lines("playButton", "Game5");
        Assert.Equal(0, PlayerPrefs.GetInt("PlayerOneScore"));
        ModeSelection mode = host.scene.Script<ModeSelection>();
        Assert.Equal(mode.Game5Description, mode.Description.text);
        Assert.Equal("Game5Selected", mode.Game5Object.GetComponent<Image>().sprite.name);
        Assert.Equal("Game3Dimmed", mode.Game3Object.GetComponent<Image>().sprite.name);
        host.Lines("Select", "StartBtn");
        Assert.Equal("scene2", host.scene.name);
        // Choosing Game5 and then Game3 keeps the later choice, so StartBtn loads scene rather
        // than scene2.
        host.Lines("Exit", "playButton", "Game5", "Game3", "Select", "StartBtn");
        Assert.Equal("scene", host.scene.name);
        host.Lines("Exit", "playButton", "Back");
        Assert.Equal("main_menu", host.scene.name);
    }

    [Fact]
    public void TypedNamesAreShownOnTheBoardAndAnEmptyFirstNameGivesDefaults()
    {
        Host host = Play.Game(3);
        TwodArray board = host.scene.Script<TwodArray>();
        Assert.Equal("Ann", PlayerPrefs.GetString("Player1"));
        Assert.Equal("Ann", board.Player1Name.text);
        Assert.Equal("Bob", board.Player2Name.text);
        Assert.Equal("Ann Turns", board.CurrentPlayer.text);
        host.Lines("Exit", "playButton", "Select");
        Assert.Equal("Bob", host.scene.Script<PlayerInfo>().Player2.text);
        // An empty first name makes both names fall back to Player 1 and Player 2, even though Bob
        // was still in the second field.
        host.Lines("type Player1", "StartBtn");
        Assert.Equal("Player 1", host.scene.Script<TwodArray>().Player1Name.text);
        Assert.Equal("Player 2", PlayerPrefs.GetString("Player2"));
    }
}
