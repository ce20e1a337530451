/*
 * Drives the game host end to end: each test writes saved preferences, sends typed commands to a
 * fresh host process through Game, and checks the values the host prints. Game.Last and Game.Shown
 * read the last printed line with a given name, from the whole output or from before a named
 * command, so one run can be checked at several points. A second Run on the same Game starts a new
 * process in the same folder, which checks what the preferences file keeps across a restart. The
 * assembly attribute in Game.cs makes the tests run one at a time.
 */
using System.Linq;
using Xunit;

public class DeckScreenTests
{
    [Fact]
    public void ASixCardDeckShowsTheStartButton()
    {
        var game = new Game().Run(Game.FreeDeck);
        // Shown("take 6") reads the shown list printed before that command, so start must be
        // missing with five cards and appear only after the sixth.
        Assert.DoesNotContain("start", game.Shown("take 6"));
        Assert.Contains("start", game.Shown());
        Assert.Equal("MenuOne(Clone) MenuTwo(Clone) MenuThree(Clone) MenuFor(Clone) MenuFive(Clone) MenuSix(Clone)", game.Last("deck"));
    }

    [Fact]
    public void AnUnlockedSlotStaysUnlockedAfterARestart()
    {
        // The first take 7 pays 5 (30 to 25) and unlocks the slot without adding a card; the
        // second Run is a new process in the same folder, so its take 7 adding the card at no
        // charge shows both the unlock and the balance were saved.
        var game = new Game("Coins=30").Run("take 7");
        Assert.Equal("", game.Last("deck"));
        Assert.DoesNotContain("CardPreSeven(5)", game.Last("slots").Split(' '));
        Assert.Equal("25", game.Last("coins"));
        game.Run("take 7");
        Assert.Equal("MenuSeven(Clone)", game.Last("deck"));
        Assert.Equal("25", game.Last("coins"));
    }

    [Fact]
    public void APurchaseUnlocksOnlyItsOwnSlotAfterARestart()
    {
        var game = new Game("Coins=30").Run("fps", "take 7");
        // The slot list is captured before take 7 with slot seven's price suffix removed, so after
        // a restart the only allowed change is that slot seven lost its price.
        string unlocked = game.Last("slots", "take 7").Replace("CardPreSeven(5)", "CardPreSeven");
        game.Run("fps");
        Assert.Equal(unlocked, game.Last("slots"));
    }

    [Fact]
    public void BackResetsTheDeck()
    {
        var game = new Game().Run(Game.FreeDeck, "back", "take 6");
        Assert.DoesNotContain("start", game.Shown());
        Assert.Equal("MenuSix(Clone)", game.Last("deck"));
        // The expected slots skip from CardPreFive to CardPreSeven(5): the five slots released by
        // back are listed again, the one just taken is not, and slot seven keeps its price.
        Assert.StartsWith("CardPreOne CardPreTwo CardPreThree CardPreFor CardPreFive CardPreSeven(5)", game.Last("slots"));
    }

    [Fact]
    public void BuySpendsItsPriceAndHidesIt()
    {
        // Buy costs 10, taking 30 down to 20.
        var game = new Game("Coins=30").Run("buy");
        Assert.Equal("20", game.Last("coins"));
        Assert.DoesNotContain("buyPrice", game.Shown());
    }

    [Fact]
    public void UnlockShowsTheCardsForFiveCoinsEach()
    {
        // Two unlocks at 5 each spend all 10 coins; the repeated unlock 1 finds locked1 already
        // hidden, so the host prints an error and charges nothing.
        var game = new Game("Coins=10").Run("unlock 1", "unlock 2", "unlock 1");
        Assert.Equal("0", game.Last("coins"));
        Assert.Contains("unlocked1", game.Shown());
        Assert.Contains("unlocked2", game.Shown());
        Assert.DoesNotContain("locked1", game.Shown());
        Assert.Contains("error: locked1 is not shown", game.Output);
    }

    [Fact]
    public void TooFewCoinsBuyNothing()
    {
        // Four coins is below every price here, so each purchase fails and coins, deck, slot
        // seven's price and the three buttons all stay as they were.
        var game = new Game("Coins=4").Run("take 7", "buy", "unlock 1", "unlock 2");
        Assert.Equal("4", game.Last("coins"));
        Assert.Equal("", game.Last("deck"));
        Assert.Contains("CardPreSeven(5)", game.Last("slots").Split(' '));
        Assert.Contains("buyPrice", game.Shown());
        Assert.Contains("locked1", game.Shown());
        Assert.Contains("locked2", game.Shown());
    }
}

public class FightTests
{
    /// <summary>
    /// Every fight test begins with the six free slots taken and start pressed.
    /// </summary>
    const string Start = Game.FreeDeck + "\nstart";

    [Fact]
    public void StartOpensTheFightWithTheStatChoice()
    {
        var game = new Game().Run(Start);
        // Both sides open at 25 health, and the player has 5 mana.
        Assert.Equal(new[] { "SceneThis", "choose" }, game.Shown().Take(2));
        Assert.Equal("Ты: 25", game.Last("you"));
        Assert.Equal("АИ: 25", game.Last("ai"));
        Assert.Equal("5", game.Last("mana"));
    }

    [Fact]
    public void AChosenStatStartsTheClock()
    {
        var game = new Game().Run(Start, "wait 2", "power", "wait 2");
        // The clock still reads 30 after two seconds without a choice, so it runs only once a stat
        // is chosen; two more seconds take it to 28.
        Assert.Equal("30", game.Last("clock", "power"));
        Assert.DoesNotContain("choose", game.Shown());
        Assert.Equal("28", game.Last("clock"));
    }

    [Fact]
    public void DrawsAreTwoATurnAndTheHandHoldsSix()
    {
        // Each turn is a choice followed by three draws, so a third draw is always attempted.
        string turn = "power\n" + Game.Repeat("draw", 3);
        var game = new Game().Run(Start, "draw", turn, "wait 30", turn, "wait 31", turn, "wait 32", turn);
        // The draw before the first choice adds nothing; each turn then adds two of its three
        // draws (2, 4, 6), and the last turn stays at 6/6 because the hand is full. The waits
        // differ (30, 31, 32) so each is a distinct command to cut the output at.
        Assert.Equal("0/6", game.Last("cards", "power"));
        Assert.Equal("2/6", game.Last("cards", "wait 30"));
        Assert.Equal("4/6", game.Last("cards", "wait 31"));
        Assert.Equal("6/6", game.Last("cards", "wait 32"));
        Assert.Equal("6/6", game.Last("cards"));
    }

    [Fact]
    public void TheSixthCardTakenCanBeDrawn()
    {
        var game = new Game().Run(Start, Game.Repeat("start\npower\ndraw\ndraw\nplay 1\nplay 1\nwait 30", 40));
        // Only needs CardSix(Clone) printed anywhere in forty rounds, showing the sixth slot's
        // card reaches the draw.
        Assert.Contains("CardSix(Clone)", game.Output);
    }

    [Fact]
    public void APlayedCardSpendsManaAndShowsItsEffect()
    {
        var game = new Game().Run(Start, "mana", Game.Repeat("draw", 12), "play 1", "play 1");
        string[] played = game.Last("table").Split(' ');
        Assert.Equal(2, played.Length);
        foreach (string card in played)
        {
            bool hasEffect = new[] { "CardTwo(Clone)", "CardThree(Clone)", "CardFive(Clone)" }.Contains(card.Split('+')[0]);
            // Cards Two, Three and Five must carry the "+effect1" suffix on the table and every
            // other card must not.
            Assert.Equal(hasEffect, card.EndsWith("+effect1"));
        }
        // Remaining mana is 1 plus one for each CardTwo played, and the hand is empty because only
        // two of the twelve draws were taken.
        Assert.Equal(1 + played.Count(c => c.StartsWith("CardTwo")), int.Parse(game.Last("mana")));
        Assert.Equal("", game.Last("hand"));
    }

    [Theory]
    [InlineData("power", new[] { 8 })]
    [InlineData("health", new[] { 1, 3 })]
    [InlineData("mana", new[] { 5, 6 })]
    public void APlayedCardAddsOnlyTheChosenStatOnce(string stat, int[] totals)
    {
        // The deck's cards have Helth 3, Power 8 and Mana 5; homyak's heal costs the round 2 and novich adds 1.
        var game = new Game().Run("take 1\ntake 2\ntake 3\ntake 4\ntake 5\ntake 10\nstart", Game.Repeat("start\n" + stat + "\ndraw\ndraw\nplay 1\nwait 30", 40));
        // Takes the number after the second colon of each total line, drops zeros and merges
        // duplicates, so the Subset check needs every expected total to appear at least once over
        // the forty rounds, however often.
        var shown = game.Output.Split('\n').Where(l => l.StartsWith("total: ")).Select(l => int.Parse(l.Split(':')[2])).Where(t => t != 0).ToHashSet();
        Assert.NotEmpty(shown);
        Assert.Subset(totals.ToHashSet(), shown);
    }

    [Fact]
    public void TheAiAnswersWithEachOfTheThreeStats()
    {
        // Each stat name must appear as a whole line of its own somewhere in the forty rounds.
        var game = new Game().Run(Start, Game.Repeat("power\n" + Game.Repeat("draw", 4) + "\nplay 1\nwait 30", 40));
        string[] lines = game.Output.Split('\n');
        Assert.Contains("хп", lines);
        Assert.Contains("сила", lines);
        Assert.Contains("мана", lines);
    }

    [Fact]
    public void ACardNeedsTheManaItCosts()
    {
        var game = new Game().Run(Start, "power", Game.Repeat("draw", 12), "wait 30", "power", Game.Repeat("draw", 12), "play 1", "play 1", "play 1");
        // The second turn's hand holds four cards, but the third play is refused: the table keeps
        // two cards, mana stays at 1 and two cards remain in hand.
        Assert.Equal("1", game.Last("mana"));
        Assert.Equal(2, game.Last("table").Split(' ').Length);
        Assert.Equal("2/6", game.Last("cards"));
    }

    [Fact]
    public void CardsPlayOnlyOnThePlayersTurnAfterTheChoice()
    {
        // After the clock has run out and before a new choice, play 1 leaves the table empty and
        // both drawn cards in hand.
        var game = new Game().Run(Start, "power", Game.Repeat("draw", 12), "wait 30", "play 1");
        Assert.Equal("", game.Last("table"));
        Assert.Equal("2/6", game.Last("cards"));
    }

    [Theory]
    [InlineData(0, "Ты: 23", "АИ: 25")]
    [InlineData(1, "Ты: 25", "АИ: 25")]
    [InlineData(2, "Ты: 25", "АИ: 17")]
    public void WhenTheClockRunsOutTheLowerTotalLosesHealth(int cardsPlayed, string player, string ai)
    {
        var game = new Game().Run(Start, "power", Game.Repeat("draw", 12), Game.Repeat("play 1", cardsPlayed), "wait 29", "wait 1");
        // Health read before the last second is still 25 each, so 29 seconds do not end the round.
        Assert.Equal("Ты: 25", game.Last("you", "wait 1"));
        Assert.Equal("АИ: 25", game.Last("ai", "wait 1"));
        // No card costs the player 2 (23), one card is a tie with no loss, and two cards cost the
        // AI 8 (17); the table is cleared and the choice is shown again.
        Assert.Equal(player, game.Last("you"));
        Assert.Equal(ai, game.Last("ai"));
        Assert.Equal("", game.Last("table"));
        Assert.Contains("choose", game.Shown());
    }

    [Fact]
    public void AWonFightPaysCoinsAndCupsThatAreSaved()
    {
        var game = new Game("Coins=1\nWins=2").Run(Start, Game.Repeat("power\n" + Game.Repeat("draw", 12) + "\nplay 1\nplay 1\nwait 30", 5));
        Assert.Equal(new[] { "SceneBack", "start", "EndPanel" }, game.Shown().Take(3));
        // A win adds 5 coins (1 to 6) and 10 cups (Wins 2 to 12); the later Run is a new process
        // that reads 6 and 12 back, so both were saved.
        Assert.Equal("6", game.Last("coins"));
        Assert.Equal("12", game.Last("cups"));
        Assert.Equal("end Cubock", game.Last("clips"));
        game.Run("tv");
        Assert.Equal("6", game.Last("coins"));
        Assert.Equal("12", game.Last("cups"));
    }

    [Theory]
    [InlineData("Wins=8", "3")]
    [InlineData("Wins=5", "5")]
    public void ALostFightTakesFiveCupsWhenAboveFive(string saved, string cups)
    {
        var game = new Game(saved).Run(Start, Game.Repeat("health\nwait 30", 13));
        Assert.Equal(new[] { "SceneBack", "start", "Proeb" }, game.Shown().Take(3));
        // From Wins=8 the cups fall by 5 to 3; from Wins=5 they stay at 5 because they are not
        // above five.
        Assert.Equal(cups, game.Last("cups"));
        Assert.Equal("end Cubock", game.Last("clips"));
    }
}

public class OtherJobTests
{
    [Fact]
    public void TheQualitySliderSwitchesTheEffects()
    {
        var game = new Game().Run("quality 3", "quality 4", "quality 2", "quality 0", "quality 1", "fps", "quality 4");
        // Each effects line read before a command is the state the previous slider value set: 3
        // turns Bloom off, 4 all on, 2 AO off, 0 AO and Vignette off, 1 ColorGrading and AO off.
        Assert.Equal("Bloom off ColorGrading on AmbientOcclusion on Vignette on", game.Last("effects", "quality 4"));
        Assert.Equal("Bloom on ColorGrading on AmbientOcclusion on Vignette on", game.Last("effects", "quality 2"));
        Assert.Equal("Bloom on ColorGrading on AmbientOcclusion off Vignette on", game.Last("effects", "quality 0"));
        Assert.Equal("Bloom on ColorGrading on AmbientOcclusion off Vignette off", game.Last("effects", "quality 1"));
        // After fps, and after the final quality 4, the last effects line printed is still the one
        // quality 1 produced.
        Assert.Equal("Bloom on ColorGrading off AmbientOcclusion off Vignette on", game.Last("effects", "fps"));
        Assert.Equal("Bloom on ColorGrading off AmbientOcclusion off Vignette on", game.Last("effects"));
    }

    [Fact]
    public void TheFpsReadoutToggles()
    {
        var game = new Game().Run("fps", "tv", "fps");
        // fpsPanel is missing after the first fps and shown after the second, with the readout at
        // 64.
        Assert.DoesNotContain("fpsPanel", game.Shown("tv"));
        Assert.Contains("fpsPanel", game.Shown());
        Assert.Equal("FPS: 64", game.Last("fps"));
    }

    [Fact]
    public void TheTvPlaysItsThreeClips()
    {
        Assert.Equal("TVAnim TVHealth TVAI", new Game().Run("tv").Last("clips"));
    }

    [Fact]
    public void AVerticalSwipeMovesTheCameraAndASidewaysOneTurnsIt()
    {
        var game = new Game().Run("swipe 0 0 0 50", "swipe 0 0 50 0");
        // The positions and up vectors are printed to one decimal by Vector3.ToString; the
        // sideways swipe tilts the up vector to (0.0, 0.9, 0.5) while the position stays at (0.0,
        // 1.0, -10.0).
        Assert.Equal("(0.0, 1.0, -10.0) up (0.0, 1.0, 0.0)", game.Last("camera", "swipe 0 0 50 0"));
        Assert.Equal("(0.0, 1.0, -10.0) up (0.0, 0.9, 0.5)", game.Last("camera"));
    }

    [Fact]
    public void TheDecalGoesAfterItsLifetime()
    {
        var game = new Game().Run("wait 4", "wait 1");
        // The decal is still shown after 4 seconds and gone after 5.
        Assert.Contains("decal", game.Shown("wait 1"));
        Assert.DoesNotContain("decal", game.Shown());
    }

    [Fact]
    public void ParticlesPutTheFireOut()
    {
        var game = new Game().Run("tv", "spray");
        Assert.Contains("fire", game.Shown("spray"));
        Assert.DoesNotContain("fire", game.Shown());
    }

    [Fact]
    public void ExitEndsTheProgram()
    {
        var game = new Game().Run("exit", "tv");
        // The host echoes each command it reads as "> command", so a missing echo shows tv was
        // never read after exit.
        Assert.DoesNotContain("> tv", game.Output);
    }

    [Fact]
    public void UnknownOrHiddenCommandsChangeNothing()
    {
        var game = new Game().Run("fly", "take x", "take 12", "start", "draw", "tv");
        // Each of the first five commands prints one error line and tv prints none; the deck stays
        // empty and the back scene is still listed first.
        Assert.Equal(5, game.Output.Split('\n').Count(l => l.StartsWith("error: ")));
        Assert.Equal("", game.Last("deck"));
        Assert.Equal("SceneBack", game.Shown()[0]);
    }
}
