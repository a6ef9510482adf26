using UnityEngine;
using Xunit;

public class HighscoreTests
{
    private static void OpenHighscore()
    {
        Scenes.Open("Main");
        Game.Instance.Highscore = 1200;
        Game.Instance.CustomerSatisfaction = 0;
        Scenes.Do("run 0.1");
    }

    [Fact]
    public void SubmitEntersTheScoreOnTheBoardAndMenuDropsTheGame()
    {
        OpenHighscore();
        Assert.Equal("Your Highscore: 1200", Scenes.Text("YourScore"));
        Assert.Equal(" - 0", Scenes.Text("Score1"));
        Scenes.Do("type Name Ann", "click Submit", "run 0.1");
        Assert.Equal("Ann - 1200", Scenes.Text("Score1"));
        Assert.Empty(Host.Find("Submit"));
        Assert.Empty(Host.Find("NameField"));
        var game = Game.Instance.gameObject;
        Scenes.Do("click Menu", "run 0.1");
        Assert.DoesNotContain(game, Engine.Objects);
        Assert.Single(Host.Find("MainMenu"));
    }

    [Fact]
    public void EmptyNamesAndNamesWithSeparatorsAreNotSent()
    {
        OpenHighscore();
        var board = Scenes.Text("Score1");
        foreach (var name in new[] { "", "A,B", "A;B" })
        {
            Scenes.Do("type Name " + name, "click Submit", "run 0.1");
            Assert.Single(Host.Find("Submit"));
        }
        Assert.Equal(board, Scenes.Text("Score1"));
    }
}
