/*
 * Turns a level name into a filled Scene for the example host. Build picks the builder for that
 * name. Each builder makes GameObjects through Scene, so the order they are made in becomes the
 * screen's order, and it adds scripts, whose list order sets the order of Awake, Start and Update.
 * It also records the OnClick entries and board cells that the host's button and tap commands look
 * up. The timed board scenes share TimedBoard and Board, which set script fields through dynamic,
 * so a field missing on a script, or of another type, fails while the scene is being built.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene of the game in code, as Unity would load it from the scene files: named
/// GameObjects carrying the scripts and the components their fields point at, every field set as
/// the Inspector would set it. Sprites and clips are placeholders that carry only a name.
/// </summary>
public static class Scenes
{
    /// <summary>The scenes in build order: LoadLevel(int) and loadedLevel use these indexes.</summary>
    public static readonly string[] Levels = { "splash", "main_menu", "mode_selection", "player_info", "scene", "scene2", "game_selection" };

    /// <summary>
    /// The host's Load calls this each time a level is entered, so every visit gets fresh objects
    /// and scripts. A name missing from the switch throws, and this also happens at the end of the
    /// frame in which a script's LoadLevel asks for such a name.
    /// </summary>
    public static Scene Build(string level)
    {
        Scene scene = new Scene(level);
        switch (level)
        {
            case "splash": scene.Add<SplashScreen>("Splash", null); break;
            case "main_menu": MainMenu(scene); break;
            case "mode_selection": ModeSelection(scene); break;
            case "player_info": PlayerInfo(scene); break;
            // The level "scene" holds the 3x3 game, and "scene2" holds the 5x5 one.
            case "scene": Scene3(scene); break;
            case "scene2": Scene5(scene); break;
            case "game_selection": GameSelection(scene); break;
            default: throw new ArgumentException("no scene named " + level);
        }
        return scene;
    }

    /// <summary>
    /// Each call makes a new object. The host's screen knows sprites only by name, so Rows turns
    /// any sprite named Cross into X and any named Tick into O.
    /// </summary>
    static Sprite Sprite(string name) { return new Sprite { name = name }; }

    static AudioClip Clip(string name) { return new AudioClip { name = name }; }

    static void MainMenu(Scene scene)
    {
        GameObject root = scene.Object("MainMenu", null);
        MainMenu menu = scene.Add<MainMenu>(root);
        // This is the scene's first AudioSource, so its mute flag is what the screen reports as
        // sound muted or on.
        menu.ac = scene.Add<AudioSource>("Click", root);
        menu.ad = Clip("Click");
        menu.SoundOn = Sprite("SoundOn");
        menu.SoundOff = Sprite("SoundOff");
        // Each Button adds one OnClick entry. The typed command is the method name, such as
        // playButton, and the screen lists the buttons in the order they are added.
        scene.Button("Play", root, menu, "playButton");
        menu.SoundButton = scene.Button("SoundButton", root, menu, "SoundsOnOff");
        scene.Button("RateUs", root, menu, "rateUs");
        // The panel starts hidden, so the Yes and No buttons inside it are neither listed nor
        // clickable until a script shows it, because the host checks activeInHierarchy.
        menu.panelExit = scene.Panel("ExitPanel", root, false);
        scene.Button("Yes", menu.panelExit, menu, "yesBtn");
        scene.Button("No", menu.panelExit, menu, "NoBtn");
    }

    static void ModeSelection(Scene scene)
    {
        GameObject root = scene.Object("ModeSelection", null);
        ModeSelection mode = scene.Add<ModeSelection>(root);
        mode.ac = scene.Add<AudioSource>("Click", root);
        mode.ad = Clip("Click");
        mode.Description = scene.Text("Description", root);
        mode.Game3Description = "Three in a row on a 3x3 board";
        mode.Game5Description = "Four in a row on a 5x5 board";
        mode.SelectedGame3 = Sprite("Game3Selected");
        mode.SelectedGame5 = Sprite("Game5Selected");
        Button game3 = scene.Button("Game3Button", root, mode, "Game3");
        game3.spriteState = new SpriteState { disabledSprite = Sprite("Game3Dimmed") };
        // This field holds the button's GameObject, not the Button component.
        mode.Game3Object = game3.gameObject;
        Button game5 = scene.Button("Game5Button", root, mode, "Game5");
        game5.spriteState = new SpriteState { disabledSprite = Sprite("Game5Dimmed") };
        mode.Game5Object = game5.gameObject;
        scene.Button("Select", root, mode, "Select");
        scene.Button("Back", root, mode, "Back");
    }

    static void PlayerInfo(Scene scene)
    {
        GameObject root = scene.Object("PlayerInfo", null);
        PlayerInfo info = scene.Add<PlayerInfo>(root);
        info.ac = scene.Add<AudioSource>("Click", root);
        info.ad = Clip("Click");
        // The command type Player1 followed by a name finds this field by its object name.
        info.Player1 = scene.Add<InputField>("Player1", root);
        info.Player2 = scene.Add<InputField>("Player2", root);
        scene.Button("Start", root, info, "StartBtn");
        // The command is baCkBtn, spelled exactly as the method is.
        scene.Button("Back", root, info, "baCkBtn");
    }

    static void Scene3(Scene scene)
    {
        GameObject root = scene.Object("Scene", null);
        GameObject board = scene.Panel("Board", root, true);
        TwodArray game = TimedBoard<TwodArray, GamePlay>(scene, board, scene.Panel("Result", root, false), scene.Panel("TimeUp", root, false), 3, "myResetBtn");
        // Both fields point at the one Board panel, because this scene holds only the 3x3 game.
        game.panelGame3 = board;
        game.panelGame5 = board;
    }

    static void Scene5(Scene scene)
    {
        GameObject root = scene.Object("Scene2", null);
        GameObject board = scene.Panel("Board", root, true);
        TwodArray1 game = TimedBoard<TwodArray1, GamePlay1>(scene, board, scene.Panel("Result", root, false), scene.Panel("TimeUp", root, false), 5, "ResetGame");
        game.panelGame = board;
        // This must come after TimedBoard, because Board is what sets panelLast to the Result
        // panel. StartOver then shows only together with the result.
        scene.Button("StartOver", game.panelLast, game, "StartOver");
    }

    static void GameSelection(Scene scene)
    {
        GameObject root = scene.Object("GameSelection", null);
        GameSelection selection = scene.Add<GameSelection>(root);
        selection.SelectionPanel = scene.Panel("SelectionPanel", root, true);
        scene.Button("Game3Start", selection.SelectionPanel, selection, "Game3Start");
        scene.Button("Game5Start", selection.SelectionPanel, selection, "Game5Start");
        selection.Game3 = scene.Panel("Game3", root, false);
        TwodArray game3 = TimedBoard<TwodArray, GamePlay>(scene, selection.Game3, scene.Panel("Result3", root, false), scene.Panel("TimeUp3", root, false), 3, "myResetBtn");
        selection.Game5 = scene.Panel("Game5", root, false);
        game3.panelGame3 = selection.Game3;
        game3.panelGame5 = selection.Game5;
        // The TryAgain button on Result3 has a second OnClick entry that shows the Game3 panel again.
        Button tryAgain = scene.clicks.First(click => click.target == game3 && click.method == "TryAgain").button;
        // The entry is appended after TryAgain's, so the button is still shown and answered as
        // TryAgain, and Click runs the board's TryAgain first and then Game3Start.
        scene.clicks.Add((tryAgain, selection, "Game3Start"));
        // This 5x5 board has no timer: myscriptextra gets only Board's common fields, without
        // TimedBoard's sounds, timer or reset button.
        myscriptextra game5 = scene.Add<myscriptextra>(selection.Game5);
        Board(scene, game5, selection.Game5, scene.Panel("Result5", root, false), 5);
        game5.panelGame = selection.Game5;
        // Here EmptySprite is an Image, where the timed boards take a Sprite. Its GameObject is
        // made outside the Scene, so it is not in objects and never appears on the screen.
        game5.EmptySprite = new GameObject("Empty").AddComponent<Image>();
        game5.EmptySprite.sprite = Sprite("Empty");
        // With StartOver on both the board and the result panel, Click picks whichever shown
        // button was added first, and the screen lists the name only once.
        scene.Button("StartOver", selection.Game5, game5, "StartOver");
        scene.Button("Exit", selection.Game5, game5, "Exit");
        scene.Button("TryAgain", game5.panelLast, game5, "TryAgain");
        scene.Button("StartOver", game5.panelLast, game5, "StartOver");
    }

    /// <summary>
    /// The part every board script has: the cells in row-major order (each with Image, Button and
    /// Animator), the marks, the turn, name and score texts, and the result panel with its winner
    /// text.
    /// </summary>
    static void Board(Scene scene, MonoBehaviour script, GameObject panel, GameObject result, int size)
    {
        // With dynamic, one builder can fill same-named fields on unrelated script types; each
        // assignment binds at run time.
        dynamic game = script;
        // Size 3 gives 9 cells and size 5 gives 25. The host gets the size back as the square
        // root, so tapping cell 7 of 9 calls ChangeSprite(7) and then ThirdRowEntry(1).
        Button[] cells = new Button[size * size];
        for (int cell = 0; cell < cells.Length; cell++)
        {
            // Rows reads both the Image and the Animator on every cell. The cells are made before
            // the texts, so the board prints above Turn and the scores.
            cells[cell] = scene.Add<Button>("Cell" + cell, panel);
            scene.Add<Image>(cells[cell].gameObject);
            scene.Add<Animator>(cells[cell].gameObject);
        }
        // The host's tap and screen find the board through this entry, not through the panel.
        scene.boards.Add((script, cells));
        game.AllButtons = cells;
        game.Tick = Sprite("Tick");
        game.Cross = Sprite("Cross");
        game.color = new Color(1, 1, 1, 1);
        game.CurrentPlayer = scene.Text("Turn", panel);
        game.Player1Name = scene.Text("Player1Name", panel);
        game.Player2Name = scene.Text("Player2Name", panel);
        game.player1ScoreText = scene.Text("Player1Score", panel);
        game.player2ScoreText = scene.Text("Player2Score", panel);
        game.drawScoreText = scene.Text("DrawScore", panel);
        game.panelLast = result;
        // The Winner text sits inside the result panel, so it shows only while that panel does.
        game.playerWin = scene.Text("Winner", result);
    }

    /// <summary>
    /// A board run by TwodArray or TwodArray1 with its turn timer, GamePlay or GamePlay1, both on
    /// the board's panel: besides the board, the sounds, the name boxes, the timer text, the
    /// time-up dialog and the buttons.
    /// </summary>
    static TBoard TimedBoard<TBoard, TTimer>(Scene scene, GameObject panel, GameObject result, GameObject timeUp, int size, string reset)
        where TBoard : MonoBehaviour, new() where TTimer : MonoBehaviour, new()
    {
        // The board script is added before its timer, so the host sends Awake, Start and Update to
        // it first.
        TBoard script = scene.Add<TBoard>(panel);
        TTimer timerScript = scene.Add<TTimer>(panel);
        dynamic game = script, timer = timerScript;
        Board(scene, script, panel, result, size);
        game.EmptySprite = Sprite("Empty");
        game.ac = scene.Add<AudioSource>("Click", panel);
        // One AudioSource, named Warning, serves both the board's timer field and the timer's
        // timmer field: the chained assignment hands the same object to both.
        game.timer = timer.timmer = scene.Add<AudioSource>("Warning", panel);
        game.failed = timer.failed = scene.Add<AudioSource>("Failed", panel);
        game.completelevel = scene.Add<AudioSource>("Complete", panel);
        game.ad = Clip("Click");
        game.ad1 = Clip("Player2Turn");
        game.ad2 = Clip("Player1Turn");
        game.Player1Sprite = Sprite("Player1Sprite");
        game.Player2Sprite = Sprite("Player2Sprite");
        game.Player1SpriteInactive = Sprite("Player1SpriteInactive");
        game.Player2SpriteInactive = Sprite("Player2SpriteInactive");
        game.Player1NameBox = scene.Add<Image>("Player1Box", panel);
        game.Player2NameBox = scene.Add<Image>("Player2Box", panel);
        game.gp = timerScript;
        timer.tdarr = script;
        timer.panels = panel;
        timer.TimerText = scene.Text("Timer", panel);
        timer.TimeUpDialogue = timeUp;
        scene.Add<Animator>(timeUp);
        // The button carries the reset method's own name, so the command is myResetBtn or
        // ResetGame.
        scene.Button(reset, panel, script, reset);
        // There are two Exit buttons; when both are shown, Click takes this one, because it was
        // added first.
        scene.Button("Exit", panel, script, "Exit");
        // GameSelection finds this entry by its target and method name and adds a second entry to
        // the same button.
        scene.Button("TryAgain", result, script, "TryAgain");
        scene.Button("Exit", result, script, "Exit");
        return script;
    }
}
