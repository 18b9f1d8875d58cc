/*
 * Plays whole levels through Scene and checks what they dispatched and showed. Played loads a
 * level, taps each space-separated name with Click and Settle, then destroys the scene; the
 * returned scene's heard and Shows stay readable after that. Each theory row gives a level, the
 * single event it must end with and the taps, while the facts check rules inside a level.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each level loaded through the example's scene, tapped by name and destroyed at the end, as a
/// scene change would.
/// </summary>
public class LevelTests
{
    static Scene Played(string level, string taps)
    {
        Scene scene = Scene.Load(level);
        foreach (string tap in taps.Split(' '))
            scene.Tap(tap);
        scene.Destroy();
        return scene;
    }

    static string Shows(Scene scene, string name)
    {
        return scene.Shows()[name];
    }

    [Theory]
    [InlineData("level01", "win", "marker poster0 poster1 poster2 poster3 body")]
    [InlineData("level01", "lose", "marker poster0 body")]
    [InlineData("level01", "lose", "poster0 poster1 poster2 poster3 marker body")]
    [InlineData("level02", "win", "teapot teapot poison")]
    [InlineData("level02", "lose", "poison")]
    [InlineData("level02", "lose", "teapot teapot teapot poison")]
    [InlineData("level03", "win", "screwdriver screw0 screw1 screw2 screw3 top hammer")]
    [InlineData("level03", "lose", "green red")]
    [InlineData("level04", "win", "sign car")]
    [InlineData("level04", "lose", "sign sign car")]
    [InlineData("level05", "win", "label label label label label label label label label label")]
    [InlineData("level05", "lose", "troll troll troll troll troll troll troll troll troll troll")]
    [InlineData("level07", "win", "6 0 0 6 1 3 call")]
    [InlineData("level07", "lose", "6 0 0 6 1 call")]
    [InlineData("level08", "win", "1 2 3 4 5 6 7 8 9 0 call")]
    [InlineData("level08", "lose", "1 2 3 call")]
    [InlineData("level08", "win", "1 2 3 4 5 6 7 8 9 0 1 2 3 4 5 6 7 8 9 0 1 2 3 4 5 6")]
    [InlineData("level09", "win", "man left right man")]
    public void ALevelEndsOnceAsItsTapsDecide(string level, string end, string taps)
    {
        // Exactly one entry is expected: a level that dispatched its end twice, or both ends,
        // fails.
        Assert.Equal(new[] { end }, Played(level, taps).heard);
    }

    [Fact]
    public void Level01CrossesAPosterOnlyOnce()
    {
        Scene scene = Scene.Load("level01");
        scene.Tap("marker");
        scene.Tap("poster0");
        // Clicked without settling, so a cross clip played by the repeat tap would still show
        // instead of readyToDraw.
        scene.Click("poster0");
        Assert.Equal("readyToDraw", Shows(scene, "marker plays"));
        scene.Destroy();
    }

    [Fact]
    public void Level03CountsPastItsTargetAndOpensTheTopOnlyWithoutScrews()
    {
        // Three of four screws are opened, so neither the top nor the hammer may end the level.
        Scene scene = Played("level03", string.Join(" ", Enumerable.Repeat("green", 100)) + " screwdriver screw0 screw1 screw2 top hammer");
        Assert.Equal("\"100 / 101\"", Shows(scene, "counter reads"));
        Assert.Empty(scene.heard);
    }

    [Fact]
    public void Level06LosesOnTheMonstersLaneAndWinsAfterSixSafeSteps()
    {
        // Range(1, 6) gives lanes 1 to 5; reseeding with 6 before each play lets the level draw
        // the same monster lanes the test read.
        Random.InitState(6);
        int[] monsters = Enumerable.Range(0, 6).Select(step => Random.Range(1, 6)).ToArray();
        Random.InitState(6);
        Scene lost = Played("level06", "lane" + monsters[0]);
        Random.InitState(6);
        // lane % 5 + 1 is never the monster's lane: 1 gives 2, and 5 gives 1.
        Scene won = Played("level06", string.Join(" ", monsters.Select(lane => "lane" + (lane % 5 + 1))));

        Assert.Equal(new[] { "lose" }, lost.heard);
        Assert.Equal("hidden", Shows(lost, "miner is"));
        Assert.Equal(new[] { "win" }, won.heard);
        Assert.Equal("shown", Shows(won, "bomb6 is"));
    }

    [Fact]
    public void Level07IgnoresDeleteOnAnEmptyDisplayAndClearEmptiesIt()
    {
        Scene scene = Scene.Load("level07");
        // Delete on an empty display leaves it empty; after 1, 2 and delete, the display reads 1.
        scene.Tap("delete");
        scene.Tap("1");
        scene.Tap("2");
        scene.Tap("delete");
        Assert.Equal("\"1\"", Shows(scene, "display reads"));
        scene.Tap("clear");
        Assert.Equal("\"\"", Shows(scene, "display reads"));
        scene.Destroy();
    }

    [Fact]
    public void Level09TheManCantPushUntilBothDiscsAreEmpty()
    {
        // The right disc is still full, so the man's push does not win.
        Scene scene = Played("level09", "left man");
        Assert.Equal("leftEmpty", Shows(scene, "left sprite"));
        Assert.Empty(scene.heard);
    }
}
