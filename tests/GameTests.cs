using Xunit;

public class GameTests
{
    [Fact]
    public void ParticlesPutTheFireOut()
    {
        var game = new Game().Run("tv", "spray");
        Assert.Contains("fire", game.Shown("spray"));
        Assert.DoesNotContain("fire", game.Shown());
    }

    [Fact]
    public void TheAiTurnGivesTheDrawsBack()
    {
        var game = new Game().Run(Game.FreeDeck, "start", "power", Game.Repeat("draw", 12), "wait 30", "power", Game.Repeat("draw", 12));
        Assert.Equal("2/6", game.Last("cards", "wait 30"));
        Assert.Equal("5/6", game.Last("cards"));
    }
}
