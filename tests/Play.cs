using UnityEngine;
using UnityEngine.UI;

// The game keeps its state in statics and PlayerPrefs, as one Unity run does, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts a new run of the game and plays it through the example host, as a player types.</summary>
static class Play
{
    public static Host Start(string level)
    {
        GameSelection.games = 0;
        ModeSelection.gameSelected = 0;
        return new Host(level);
    }

    /// <summary>From mode choice to a board of that size, with the players Ann and Bob.</summary>
    public static Host Game(int size)
    {
        return Start("mode_selection").Lines(size == 5 ? "Game5" : "Game3", "Select", "type Player1 Ann", "type Player2 Bob", "StartBtn");
    }

    public static Host Lines(this Host host, params string[] lines)
    {
        foreach (string line in lines) host.Run(line);
        return host;
    }

    public static Host Taps(this Host host, params int[] cells)
    {
        return host.Lines(cells.Select(cell => "tap " + cell).ToArray());
    }

    /// <summary>What the game wrote on standard output (ads, store page) while it played.</summary>
    public static string Output(Action play)
    {
        StringWriter output = new StringWriter();
        TextWriter old = Console.Out;
        Console.SetOut(output);
        try { play(); } finally { Console.SetOut(old); }
        return output.ToString();
    }

    static Button[] Cells(Host host)
    {
        return host.scene.boards.First(board => board.cells[0].gameObject.activeInHierarchy).cells;
    }

    public static string Mark(Host host, int cell)
    {
        return Cells(host)[cell].GetComponent<Image>().sprite.name;
    }

    /// <summary>The highlighted cells of the shown board.</summary>
    public static int[] Lit(Host host)
    {
        Button[] cells = Cells(host);
        return Enumerable.Range(0, cells.Length).Where(cell => cells[cell].GetComponent<Animator>().enabled).ToArray();
    }

    public static bool Locked(Host host)
    {
        return Cells(host).All(cell => !cell.interactable);
    }
}
