/*
 * Checks the choice points of scene 3rd_op. The right answers save Continue checkpoints and lead
 * on to 4th_op, and any wrong answer ends back on 0_title. Both tests reach each choice through
 * ChooseAt.
 */
using UnityEngine;
using Xunit;

public class ChoiceTests : Play
{
    void ChooseAt(int line, string button)
    {
        ClickUntil(() => Shown("ButtonA"));
        Assert.True(Shown("ButtonB"));
        // The choice must appear on exactly this scenario line.
        Assert.Equal(line, TextController5.currentLine);
        Run("push Button" + button);
    }

    [Fact]
    public void TheRightChoicesSaveTheCheckpointsAndLeadOn()
    {
        Open("3rd_op");
        Assert.Equal(Page<TextController5>(0), Text);
        ChooseAt(72, "A");
        Assert.Equal(65, PlayerPrefs.GetInt("Continue"));
        Assert.Equal(Page<TextController5>(75), Text);
        ChooseAt(76, "B");
        ChooseAt(80, "B");
        Assert.Equal(85, PlayerPrefs.GetInt("Continue"));
        Assert.Equal(Page<TextController5>(86), Text);
        PageOn();
        Assert.Equal("4th_op", Scene);
    }

    [Theory]
    [InlineData("B", -350)]
    [InlineData("AA", -350)]
    [InlineData("ABA", 0)]
    public void EachWrongChoiceEndsTheGame(string choices, float backgroundY)
    {
        Restart("LastSave string 3rd_op", "Continue int 65");
        Run("push Button_Continue");
        for (int i = 0; i < choices.Length; i++)
            ChooseAt(72 + 4 * i, choices[i].ToString());
        Run("wait 4");
        Assert.Equal(backgroundY, Position("Background").y);
        PageOn();
        Assert.Equal("0_title", Scene);
    }
}
