/*
 * Plays the 4th_game jigsaw by dragging pieces: a piece dropped on its home spot snaps in with one
 * click sound and stays there. Placing all 176 saves 4th_clear, hides the buttons and fades into
 * 4th_ep. Shuffle and Aside move only loose pieces, and holding L finishes without saving the
 * flag.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JigsawTests : Play
{
    [Fact]
    public void AllPiecesPlacedByHandSaveTheFlagAndOpenTheEpilogue()
    {
        Open("4th_game");
        // No piece starts at its home spot, so every drag below places one.
        Assert.Equal(0, Enumerable.Range(1, 176).Count(piece => Position(piece.ToString()) == Home(piece)));
        for (int piece = 1; piece <= 176; piece++)
            Drag(piece, Home(piece));
        Assert.Equal(176, output.Count(line => line == "sound click"));
        Assert.Equal(1, PlayerPrefs.GetInt("4th_clear"));
        Assert.False(Shown("Button_Shuffle") || Shown("Button_Aside") || Shown("Button_Retire"));
        Run("wait 1");
        Assert.True(Script<Image>("Fade3").color.a > 0.5f);
        Run("wait 1.5");
        Assert.Equal("4th_ep", Scene);
    }

    [Fact]
    public void OnlyAPieceDroppedNearItsSpotIsPlacedAndThenStays()
    {
        Open("4th_game");
        var away = Home(1) + new Vector3(0.6f, 0, 0);
        Drag(1, away);
        Assert.Equal(away, Position("1"));
        Drag(1, Home(1) + new Vector3(0.3f, -0.3f, 0));
        Assert.Equal(Home(1), Position("1"));
        // Dragging from a placed piece's spot toward the origin leaves the piece where it is.
        RunWithNumbers($"drag {Home(1).x} {Home(1).y} 0 0");
        Assert.Equal(Home(1), Position("1"));
        Assert.Single(output, "sound click");
    }

    [Fact]
    public void ShuffleAndAsideMoveOnlyTheLoosePieces()
    {
        Open("4th_game");
        Drag(1, Home(1));
        var loose = Position("2");
        Run("push Button_Shuffle");
        Assert.Equal(Home(1), Position("1"));
        Assert.NotEqual(loose, Position("2"));
        Run("push Button_Aside");
        Assert.Equal(Home(1), Position("1"));
        // Aside leaves every loose piece 7.4 to 8.2 units from the centre line, on either side.
        Assert.All(Enumerable.Range(2, 175), piece => Assert.InRange(System.Math.Abs(Position(piece.ToString()).x), 7.4f, 8.2f));
    }

    [Fact]
    public void TheLKeyPlacesAllWithoutSavingTheFlag()
    {
        Open("4th_game");
        Run("hold L", "wait 2.5");
        Assert.Equal("4th_ep", Scene);
        Assert.Equal(0, PlayerPrefs.GetInt("4th_clear"));
    }
}
