/*
 * Each test plays the built scenes through Game.Start and Game.Type and checks the screen line
 * that comes back. Because Start rebuilds the menu, every test begins from the same state. The
 * positions and bars asserted here come from the behaviour scripts stepped at the stub's fixed
 * frame time.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The scenes that example/ builds, played with typed keys. The engine stand-in keeps its objects in
// static state, so these tests stay in one class and run one at a time.
public class GameTests
{
    const string StartLit = "MenuScene StartText=lit ExitText=unlit";
    const string ExitLit = "MenuScene StartText=unlit ExitText=lit";

    /// <summary>
    /// The menu lights Start first, and Space loads GameScene by that frame's end, so the returned
    /// line is the game's first screen.
    /// </summary>
    static string NewGame()
    {
        Assert.Equal(StartLit, Game.Start());
        return Game.Type("Space");
    }

    [Fact]
    public void MenuArrowsMoveTheGlowAndStopAtTheEnds()
    {
        Game.Start();
        // UpArrow on the top item and DownArrow on the bottom leave the glow where it is.
        Assert.Equal(StartLit, Game.Type("UpArrow"));
        Assert.Equal(ExitLit, Game.Type("DownArrow"));
        Assert.Equal(ExitLit, Game.Type("DownArrow"));
        Assert.Equal(StartLit, Game.Type("UpArrow"));
    }

    [Fact]
    public void SpaceOnStartPlaysAndSpaceOnExitQuits()
    {
        Assert.StartsWith("GameScene player=(0.0, 0.0, -10.0) hp=1.00", NewGame());
        Game.Start();
        Game.Type("DownArrow");
        Assert.Equal("quit", Game.Type("Space"));
        Assert.True(Engine.quit);
    }

    [Fact]
    public void ArrowsMoveThePlayerWithinItsBounds()
    {
        NewGame();
        // Ten frames left move 5 units, so 0.5 a frame; the longer presses show the player held to
        // -20..20 on x and -20..0 on z.
        Assert.Contains("player=(-5.0, 0.0, -10.0)", Game.Type("LeftArrow 10"));
        Assert.Contains("player=(20.0, 0.0, -10.0)", Game.Type("RightArrow 100"));
        Assert.Contains("player=(20.0, 0.0, 0.0)", Game.Type("UpArrow 40"));
        Assert.Contains("player=(20.0, 0.0, -20.0)", Game.Type("DownArrow 60"));
        Assert.Contains("player=(-20.0, 0.0, -20.0)", Game.Type("LeftArrow 100"));
    }

    [Fact]
    public void SpaceFiresASpreadAndAHitTakesAPointFromTheEnemy()
    {
        NewGame();
        // One press gives three shots in the same frame, and ten frames later they sit at three
        // different x values.
        Assert.EndsWith("shots=3 enemyShots=0", Game.Type("Space"));
        Game.Type("10");
        var xs = Engine.objects.Where(o => o.GetComponent<bullet>() != null).Select(o => o.transform.position.x);
        Assert.Equal(3, xs.Distinct().Count());
        Assert.Contains("hp=0.98 shots=2 ", Game.Type("50"));
    }

    [Fact]
    public void EnemySweepsAndTurnsAtItsBound()
    {
        NewGame();
        // The enemy moves 0.5 a frame along +x, reaches 20.0 after 40 frames and comes back to
        // 19.5 on the next.
        Assert.Contains("enemy=(0.5, 0.0, 20.0)", Game.Type("1"));
        Assert.Contains("enemy=(20.0, 0.0, 20.0)", Game.Type("39"));
        Assert.Contains("enemy=(19.5, 0.0, 20.0)", Game.Type("1"));
    }

    [Fact]
    public void EnemyFiresFiveAfterAThirdOfASecondAndAHitTakesAPointFromThePlayer()
    {
        NewGame();
        // The enemy fires nothing for the first 17 frames of the game and fires five shots at once
        // on the 18th.
        Assert.EndsWith("enemyShots=0", Game.Type("17"));
        Assert.EndsWith("enemyShots=5", Game.Type("1"));
        Assert.Contains("hp=0.97 enemy", Game.Type("59"));
    }

    [Fact]
    public void EmptyingTheEnemyWinsAndEscapeGoesBackToTheMenu()
    {
        NewGame();
        string screen = "";
        // Fires for ten frames at a time until the win scene shows, giving up after 200 lines.
        for (int line = 0; line < 200 && !screen.StartsWith("WinScene"); line++) screen = Game.Type("Space 10");
        Assert.Equal("WinScene", screen);
        Assert.Equal(StartLit, Game.Type("Escape"));
    }

    [Fact]
    public void EmptyingThePlayerLosesAndEscapeGoesBackToTheMenu()
    {
        NewGame();
        // Standing still lets enemy shots empty the player's bar within 2000 frames.
        Assert.Equal("LoseScene", Game.Type("2000"));
        Assert.Equal(StartLit, Game.Type("Escape"));
    }

    [Fact]
    public void EscapeInTheGameGoesBackToTheMenu()
    {
        NewGame();
        Assert.Equal(StartLit, Game.Type("Escape"));
    }

    [Fact]
    public void ALineSkipsOnAnUnknownWordAndPressesItsKeysOnce()
    {
        NewGame();
        // An unknown word stops the line before any frame runs, so no shot is fired. On the next
        // line Space fires once though it is held for ten frames, and the enemy at 5.0 shows that
        // ten frames ran.
        Assert.Equal("not a key: Fire", Game.Type("Space Fire"));
        Assert.Contains("enemy=(5.0, 0.0, 20.0) hp=1.00 shots=3 ", Game.Type("Space 10"));
    }
}
