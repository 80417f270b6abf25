/*
 * Checks the end roll: it rises 300 units in five seconds, the fade is nearly opaque six seconds
 * later, and 5_ending follows. The thanks line shows, and the roll ends at 650 rather than 600,
 * with all three clear flags at 1 but not when the second is 0.
 */
using UnityEngine.UI;
using Xunit;

public class CreditsTests : Play
{
    const string Thanks = "全てのパズルをクリアしたあなたへ";

    [Fact]
    public void TheRollRisesFadesAndOpensTheEnding()
    {
        Open("5_endroll");
        Assert.DoesNotContain(Thanks, Script<Text>("Roll").text);
        float y = Position("Roll").y;
        Run("wait 5");
        Assert.Equal(y + 300, Position("Roll").y);
        Run("wait 6");
        Assert.True(Script<Image>("Fade").color.a > 0.9f);
        Run("wait 2");
        Assert.Equal("5_ending", Scene);
    }

    [Theory]
    [InlineData("1", true)]
    [InlineData("0", false)]
    public void TheLongerCreditsNeedAllThreeClearFlags(string secondClear, bool longer)
    {
        Restart("LastSave string 5_endroll", "1st_clear int 1", "2nd_clear int " + secondClear, "4th_clear int 1");
        Run("push Button_Continue");
        Assert.Equal(longer, Script<Text>("Roll").text.Contains(Thanks));
        Run("wait 11");
        Assert.Equal(longer ? 650 : 600, Position("Roll").y);
    }
}
