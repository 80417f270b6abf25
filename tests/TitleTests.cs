/*
 * Restarts at the title with preset PlayerPrefs and checks where Start and Continue lead and what
 * Continue is set to.
 */
using UnityEngine;
using Xunit;

public class TitleTests : Play
{
    [Fact]
    public void StartOpensTheFirstChapterAndContinueTheSavedScene()
    {
        Restart("LastSave string 2nd_op", "Continue int 0");
        Run("push Button_Start");
        Assert.Equal("1st_op", Scene);
        // Start ignores LastSave and leaves Continue at 0, while Continue opens the saved scene
        // and sets it to 1.
        Assert.Equal(0, PlayerPrefs.GetInt("Continue"));

        Restart("LastSave string 2nd_op", "Continue int 0");
        Run("push Button_Continue");
        Assert.Equal("2nd_op", Scene);
        Assert.Equal(1, PlayerPrefs.GetInt("Continue"));
    }

    [Fact]
    public void ContinueWithNoSaveOpensTheFirstChapter()
    {
        Open();
        Run("push Button_Continue");
        Assert.Equal("1st_op", Scene);
    }

    [Theory]
    [InlineData(65, 66)]
    [InlineData(85, 86)]
    public void ContinueIntoChapter3KeepsTheCheckpointAndResumesAfterIt(int checkpoint, int line)
    {
        Restart("LastSave string 3rd_op", "Continue int " + checkpoint);
        Run("push Button_Continue");
        Assert.Equal("3rd_op", Scene);
        // For chapter 3 the stored checkpoint stays and reading resumes one page later, so 65
        // gives 66.
        Assert.Equal(checkpoint, PlayerPrefs.GetInt("Continue"));
        Assert.Equal(Page<TextController5>(line), Text);
    }
}
