using Xunit;

public class MenuTests
{
    [Fact]
    public void MainMenuOpensMainAndCreditsAndQuits()
    {
        Scenes.Open("Menu");
        Scenes.Do("click Play", "run 0.1");
        Assert.Single(Host.Find("Player"));

        Scenes.Open("Menu");
        Scenes.Do("click Credits", "run 0.1");
        Assert.Single(Host.Find("CreditsMenu"));

        Scenes.Open("Menu");
        Assert.False(Host.Command("click Quit"));
    }

    [Fact]
    public void CreditsBackOpensMenu()
    {
        Scenes.Open("Credits");
        Scenes.Do("click Back", "run 0.1");
        Assert.Single(Host.Find("MainMenu"));
    }
}
