/*
 * Checks that Retire in each puzzle scene opens its _BE scene, which pages back to the title, and
 * that solving the puzzle hides Retire.
 */
using Xunit;

public class RetireTests : Play
{
    [Theory]
    [InlineData("1st_game")]
    [InlineData("2nd_game")]
    [InlineData("4th_game")]
    public void RetireOpensTheBadEndingWhichReturnsToTheTitle(string game)
    {
        Open(game);
        Run("push Button_Retire");
        Assert.Equal(game + "_BE", Scene);
        PageOn();
        Assert.Equal("0_title", Scene);
    }

    [Fact]
    public void RetireIsHiddenOnceThePuzzleIsSolved()
    {
        Open("1st_game");
        Run("hold L");
        Assert.False(Shown("Button_Retire"));
    }
}
