/*
 * Drives the sliding-tile scenes and reads the board as a string of tiles with '8' as the gap, so
 * "012345678" is solved.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PuzzleTests : Play
{
    [Fact]
    public void SolvedByHandSavesTheFlagFadesAndOpensTheEpilogue()
    {
        Open("1st_game");
        SolvePuzzle();
        Assert.Equal("012345678", Board());
        Assert.Equal(1, PlayerPrefs.GetInt("1st_clear"));
        Run("wait 1");
        Assert.True(Script<Image>("Fade3").color.a > 0.5f);
        Run("wait 1.5");
        Assert.Equal("1st_ep", Scene);
    }

    [Fact]
    public void EveryShuffledStartIsSolvable()
    {
        for (int i = 0; i < 40; i++)
        {
            Open("2nd_game");
            var board = Board();
            int swaps = 0;
            // Counts the swaps that sort the board; each swap sends one value to its home cell,
            // and the tuple's left-hand indices are evaluated before either element is assigned.
            var cells = board.Select(c => c - '0').ToArray();
            for (int cell = 0; cell < 9; cell++)
                while (cells[cell] != cell)
                {
                    (cells[cell], cells[cells[cell]]) = (cells[cells[cell]], cells[cell]);
                    swaps++;
                }
            // A start is solvable when the swap parity matches the gap's row-plus-column distance
            // from cell 8; for "102345678" that is one swap against distance 0, which fails.
            int gap = board.IndexOf('8');
            Assert.Equal((2 - gap % 3 + 2 - gap / 3) % 2, swaps % 2);
        }
    }

    [Fact]
    public void OnlyATileNextToTheGapSlides()
    {
        Open("1st_game");
        var board = Board();
        int gap = board.IndexOf('8');
        int far = Enumerable.Range(0, 9).First(cell => System.Math.Abs(cell % 3 - gap % 3) + System.Math.Abs(cell / 3 - gap / 3) > 1);
        RunWithNumbers($"click {Cell(far).x} {Cell(far).y}");
        Assert.Equal(board, Board());
        // Picks the left neighbour, or the right one when the gap is in column 0, so gap 3 gives
        // 4.
        int near = gap % 3 > 0 ? gap - 1 : gap + 1;
        RunWithNumbers($"click {Cell(near).x} {Cell(near).y}");
        Assert.Equal('8', Board()[near]);
        Assert.Equal(board[near], Board()[gap]);
    }

    [Fact]
    public void TheLKeyLaysTheBoardWithoutSavingTheFlag()
    {
        Open("2nd_game");
        Run("hold L");
        Assert.Equal("012345678", Board());
        Run("wait 2.5");
        Assert.Equal("2nd_ep", Scene);
        Assert.Equal(0, PlayerPrefs.GetInt("2nd_clear"));
    }
}
