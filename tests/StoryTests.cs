/*
 * Pages through story scenes and checks saving, scene order, and that input is ignored while fades
 * and pauses run.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StoryTests : Play
{
    [Theory]
    [InlineData("1st_op", "1st_game")]
    [InlineData("1st_ep", "2nd_op")]
    [InlineData("2nd_op", "2nd_game")]
    [InlineData("2nd_ep", "3rd_op")]
    [InlineData("4th_op", "4th_game")]
    [InlineData("4th_ep", "5_endroll")]
    [InlineData("5_ending", "0_title")]
    public void ChapterSavesItselfAndPagesToTheNextScene(string chapter, string next)
    {
        Open(chapter);
        Assert.Equal(chapter, PlayerPrefs.GetString("LastSave"));
        PageOn();
        Assert.Equal(next, Scene);
    }

    [Fact]
    public void ClicksWaitWhileTheFadeSwapsTheBackground()
    {
        Open("1st_op");
        // Clicks in the opening fade leave the text blank, and a later click and Enter are still
        // swallowed while Fade covers the swap to img2.
        Run("click", "click", "click", "click");
        Assert.Equal(" ", Text);
        Run("wait 1", "click", "enter");
        Assert.Equal(" ", Text);
        Assert.True(Script<Image>("Fade").color.a > 0.9f);
        Run("wait 2.5");
        Assert.Equal("img2", Script<Image>("Background").sprite.name);
        Run("wait 2");
        Assert.Equal(Page<TextController>(5), Text);
        Run("enter");
        Assert.Equal(Page<TextController>(6), Text);

        Open("4th_op");
        ClickUntil(() => TextController6.currentLine == 16);
        Run("click", "click", "click");
        Assert.Equal("", Text);
        Run("wait 4.1");
        Assert.Equal(Page<TextController6>(17), Text);
    }

    [Fact]
    public void AClickInThePauseAfterAFadeShowsEachPageOnce()
    {
        Open("1st_op");
        // Clicks in the pause after a fade must advance only once: this run ends on page 7, and
        // from the checkpoint at 65 chapter 3 ends on 71.
        Run("click", "click", "click", "click", "wait 4", "click", "click", "click", "wait 3");
        Assert.Equal(Page<TextController>(7), Text);
        Run("click", "wait 3");
        Assert.Equal("1st_game", Scene);

        Open("3rd_op");
        ClickUntil(() => TextController5.currentLine == 65);
        Run("click", "wait 1.1", "click", "click", "click", "click", "click", "click", "wait 2");
        Assert.Equal(Page<TextController5>(71), Text);
        Run("click", "wait 3");
        Assert.True(Shown("ButtonA"));
        Assert.Equal("3rd_op", Scene);
    }

    [Fact]
    public void TheEpilogueTakesInputOnlyAfterItsOpeningFade()
    {
        Open("1st_ep");
        // The clicks at 0 s and at 2 s both fall inside the fade, so page 0 appears only after 3.5
        // s.
        Run("click", "wait 2", "click");
        Assert.Equal("", Text);
        Run("wait 1.5");
        Assert.Equal(Page<TextController2>(0), Text);
        Run("click");
        Assert.Equal(Page<TextController2>(1), Text);
    }

    [Fact]
    public void SoundsAndTheFlashGoWithTheirPages()
    {
        Open("1st_ep");
        Run("wait 4");
        ClickUntil(() => Text == Page<TextController2>(5));
        // output collects the logged calls: sound himei plays by page 5 and sound sword only with
        // the next click, along with the Flash.
        Assert.Contains("sound himei", output);
        Assert.DoesNotContain("sound sword", output);
        Run("click");
        Assert.Contains("sound sword", output);
        Assert.Equal(0.8f, Script<Image>("Flash").color.a);
        Run("wait 1");
        Assert.Equal(0, Script<Image>("Flash").color.a);
    }
}
