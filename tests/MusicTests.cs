using UnityEngine;
using Xunit;

public class MusicTests : Play
{
    [Fact]
    public void ChapterMusicIsKeptIntoThePuzzleAndEndsWhenItIsSolved()
    {
        Open();
        Run("push Button_Start");
        Assert.Contains("sound Music1", output);
        PageOn();
        Assert.Equal("1st_game", Scene);
        Assert.True(Shown("Music1"));
        // Holding L for one frame solves the puzzle, and a tenth of a second later the music
        // object is gone.
        Run("hold L", "wait 0.1");
        Assert.False(Shown("Music1"));
    }

    [Fact]
    public void TheSecondEpilogueEndsTheMusicAtPage10AndPlaysTheFireAt16()
    {
        Open("2nd_op");
        PageOn();
        Run("hold L", "wait 2.5");
        Assert.Equal("2nd_ep", Scene);
        Assert.True(Shown("Music2"));
        ClickUntil(() => TextController4.currentLine == 10);
        Assert.False(Shown("Music2"));
        Assert.DoesNotContain("sound fire", output);
        ClickUntil(() => TextController4.currentLine == 16);
        Assert.Contains("sound fire", output);
    }

    [Fact]
    public void TheMusicManagerPlaysTheClipOfTheStageThatTheChapterSets()
    {
        Restart("LastSave string 3rd_op", "Continue int 65");
        Run("push Button_Continue");
        Assert.Contains("sound bgm4", output);
        Assert.Equal(12, bgm_manager.progress);
    }

    [Fact]
    public void ContinueIntoThePuzzleStartsItsOwnSound()
    {
        Restart("LastSave string 1st_game");
        Run("push Button_Continue");
        Assert.Contains("sound Sound", output);
    }
}
