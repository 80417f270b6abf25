/*
 * Replays the story from the title through every chapter, stepping each scene the way a player
 * would and checking the first page shown on arrival.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ReplayTests : Play
{
    // Plays the current scene as a player would: the puzzles laid with L, the choices as given.
    void PlayScene(ref string choices)
    {
        if (Scene.EndsWith("_game"))
            Run("hold L", "wait 2.5");
        else if (Scene == "5_endroll")
            Run("wait 14");
        else if (Scene == "3rd_op" && choices.Length > 0)
        {
            // Choices are passed by ref so each pushed letter is consumed across PlayTo's loop;
            // once they run out, 3rd_op is paged like any other scene.
            ClickUntil(() => Shown("ButtonA") || Scene != "3rd_op");
            if (Shown("ButtonA"))
            {
                Run("push Button" + choices[0]);
                choices = choices.Substring(1);
            }
        }
        else
            PageOn();
    }

    void PlayTo(string scene, string choices = "ABB")
    {
        // Do-while takes at least one step, so asking for the scene already open still moves past
        // it.
        do
            PlayScene(ref choices);
        while (Scene != scene);
    }

    [Fact]
    public void NewGameAfterTheEndingPlaysEveryChapterFromItsFirstPage()
    {
        Open();
        Run("push Button_Start");
        PlayTo("0_title");
        Run("push Button_Start");
        PlayTo("2nd_ep");
        Assert.Equal(Page<TextController4>(0), Text);
        PlayTo("3rd_op");
        Assert.Equal(Page<TextController5>(0), Text);
        // Choice B leads back to the title, and Continue then resumes chapter 3 at page 66.
        PlayTo("0_title", "B");
        Run("push Button_Continue");
        Assert.Equal(Page<TextController5>(66), Text);
        PlayTo("4th_op");
        Assert.Equal(Page<TextController6>(0), Text);
        PlayTo("4th_game");
        Assert.Equal(0, Script<Image>("Fade3").color.a);
        Assert.True(Shown("Button_Shuffle") && Shown("Button_Aside") && Shown("Button_Retire"));
        PlayTo("4th_ep");
        Assert.Equal(Page<TextController7>(0), Text);
    }
}
