using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game through the example's host with the player's commands, and reads what it shows.
public abstract class Play
{
    protected readonly List<string> output = new List<string>();
    Host host;

    protected void Open(string scene = "0_title") => host = new Host(output.Add, null, scene);

    // Starts the game on the title with these PlayerPrefs saved by an earlier run, as "key type value".
    protected void Restart(params string[] saved)
    {
        string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "playerprefs-tests.txt");
        System.IO.File.WriteAllLines(path, saved.Select(line => line.Replace(' ', '\t')));
        host = new Host(output.Add, path);
    }

    protected void Run(params string[] commands)
    {
        foreach (var command in commands)
            host.Run(command);
    }

    protected void RunWithNumbers(FormattableString command) => host.Run(command.ToString(CultureInfo.InvariantCulture));

    protected static string Scene => Application.loadedLevelName;

    protected static string Text => GameObject.Find("Text").GetComponent<Text>().text;

    protected static Vector3 Position(string name) => GameObject.Find(name).transform.position;

    protected static T Script<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

    // Clicks through the pages, waiting out fades, until done.
    protected void ClickUntil(Func<bool> done)
    {
        for (int i = 0; i < 120 && !done(); i++)
            Run("click", "wait 4");
        Assert.True(done());
    }

    protected void PageOn()
    {
        string scene = Scene;
        ClickUntil(() => Scene != scene);
    }

    protected static string Page<T>(int line) where T : MonoBehaviour =>
        ((string[])typeof(T).GetField("scenarios").GetValue(Script<T>("Story")))[line];

    protected static bool Shown(string name) => GameObject.Find(name);

    protected static Vector3 Cell(int cell) => new Vector3(cell % 3 * 3 - 3, 3 - cell / 3 * 3, 0);

    // The tile number in each cell of the sliding puzzle, 8 for the gap.
    protected static string Board() =>
        string.Concat(Enumerable.Range(0, 9).Select(cell => Enumerable.Range(0, 9).First(tile => Position("Tile" + tile) == Cell(cell))));

    // Solves the sliding puzzle by clicking tiles next to the gap, along a shortest path.
    protected void SolvePuzzle()
    {
        var previous = new Dictionary<string, string> { [Board()] = null };
        var queue = new Queue<string>(previous.Keys);
        while (!previous.ContainsKey("012345678"))
        {
            var board = queue.Dequeue();
            int gap = board.IndexOf('8');
            foreach (int cell in new[] { gap - 3, gap + 3, gap % 3 > 0 ? gap - 1 : -1, gap % 3 < 2 ? gap + 1 : -1 })
                if (cell >= 0 && cell < 9)
                {
                    var next = board.ToCharArray();
                    (next[gap], next[cell]) = (next[cell], '8');
                    if (previous.TryAdd(new string(next), board))
                        queue.Enqueue(new string(next));
                }
        }
        var path = new List<string>();
        for (var board = "012345678"; board != null; board = previous[board])
            path.Insert(0, board);
        foreach (var board in path.Skip(1))
        {
            var cell = Cell(board.IndexOf('8'));
            RunWithNumbers($"click {cell.x} {cell.y}");
        }
    }

    protected static Vector3 Home(int piece) => new Vector3(-6 + (piece - 1) % 16 * 0.8f, 4 - (piece - 1) / 16 * 0.8f, 0);

    protected void Drag(int piece, Vector3 to)
    {
        var from = Position(piece.ToString());
        RunWithNumbers($"drag {from.x:R} {from.y:R} {to.x:R} {to.y:R}");
    }
}
