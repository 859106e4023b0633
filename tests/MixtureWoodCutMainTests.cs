/*
 * Plays scenes 7, 8 and 9 to the end and checks their order rules. The mixer takes sand before
 * cement, three pours free the mix button, and the saw and the pipe slots accept only the right
 * target. The last scene's home button shows an ad before returning to the menu. Long command
 * arrays replay the fixed opening of each scene, and their waits are sized so each timed step
 * finishes before the next input.
 */
using UnityEngine;
using Xunit;
using static Play;

public class MixtureWoodCutMainTests
{
    /// <summary>
    /// Drives the loader back, up, down and forward, drags the scissors onto the first cement part
    /// and opens the pack. The long final wait lets the pack step finish before the collector is
    /// used.
    /// </summary>
    static readonly string[] Prepare =
    {
        "tap backwardb", "wait 3", "tap upward", "wait 8", "tap downword", "wait 3", "tap forwardb", "wait 4",
        "drag Scisser-anim cmntpart1", "wait 1.5", "tap Cement-pack", "wait 12",
    };
    /// <summary>
    /// One bucket starts the pump, then drags the bucket to the mixer. Three of these are needed
    /// before mixbtn turns on.
    /// </summary>
    static readonly string[] Pour = { "tap pump-part", "wait 5.2", "drag Baltic mixer", "wait 7.6" };
    /// <summary>
    /// Six cuts at col1 to col6 in order, each followed by a wait long enough for the cut to
    /// finish, with the last wait a bit longer.
    /// </summary>
    static readonly string[] Cuts =
    {
        "wait 1", "drag Sawobj col1", "wait 6", "drag Sawobj col2", "wait 6", "drag Sawobj col3", "wait 6",
        "drag Sawobj col4", "wait 6", "drag Sawobj col5", "wait 6", "drag Sawobj col6", "wait 7",
    };
    /// <summary>
    /// Fixed run that brings the vehicles into place before the pipes can be dropped on their
    /// slots.
    /// </summary>
    static readonly string[] Pipes =
    {
        "tap backwardb", "wait 3", "tap upward", "wait 8", "tap downword", "wait 2", "tap forwardb", "wait 3",
        "tap minerforw", "wait 3", "tap minerupward", "wait 6", "tap minerupward", "wait 6", "tap backwardb", "wait 3",
    };

    [Fact]
    public void MixtureFillsTheMixerPoursThreeBucketsAndNextOpensWoodCutting()
    {
        Scene(7);
        Do(Prepare);
        // Two sand loads, where each drag pair scoops from the sand pile and then drops into the
        // mixer.
        Do(Times(2, "drag collector sand", "drag collector mixer", "wait 4"));
        // After the second load, is_old_position on the game manager is checked in x and y to two
        // decimals.
        Assert.Equal(10.45f, GameManager.Instance.is_old_position.x, 2);
        Assert.Equal(1.85f, GameManager.Instance.is_old_position.y, 2);
        // The third sand load gets a longer wait, and only after it can cement be scooped.
        Do("drag collector sand", "drag collector mixer", "wait 6");
        Do(Times(2, "drag collector cement", "drag collector mixer", "wait 6"));
        // The third cement load ends the filling and has the longest wait.
        Do("drag collector cement", "drag collector mixer", "wait 9");
        // Every pile and fill sprite named here must end at x scale 0.
        foreach (var emptied in new[] { "sand", "cement", "a2", "a2 (1)", "a2 (2)", "b1", "b2", "b3" }) Assert.Equal(0, Scale(emptied).x, 2);
        Do(Times(2, Pour));
        // Two pours leave mixbtn disabled, and the third frees it.
        Assert.False(Part<tk2dButton>("mixbtn").enabled);
        Do(Pour);
        Do("tap mixbtn", "wait 8");
        Assert.Equal(19.49f, At("mixer").x, 2);
        NextOpens("scene 8 WoodCutMain");
    }

    [Fact]
    public void AnEmptyScoopDeliversNothingAndCementWaitsForTheThirdSandLoad()
    {
        Scene(7);
        Do(Prepare);
        // Dropping an empty collector on the mixer delivers nothing, and the collector keeps its
        // Drag component.
        Do("drag collector mixer", "wait 4");
        Assert.NotNull(Part<Drag>("collector"));
        Do("drag collector sand", "drag collector mixer", "wait 4");
        Assert.Equal(0, Scale("a2").x, 2);
        // Scooping cement after only one sand load leaves the cement pile's x scale at 0.7,
        // because cement waits for the third sand load.
        Do("drag collector cement", "wait 1");
        Assert.Equal(0.7f, Scale("cement").x, 2);
    }

    [Fact]
    public void WoodCuttingCutsSixTreesLoadsTheLogsCutsThemInOrderAndNextOpensMain()
    {
        Scene(8);
        Do(Cuts);
        // After the six cuts the fifth tree's animator is on and the sixth's is off.
        Assert.True(Part<Animator>("tropi1anim5").enabled);
        Assert.False(Part<Animator>("tropi1anim6").enabled);
        Do("tap backbtn", "wait 5.1");
        // Each log is dragged onto the truck, then the truck moves forward one step.
        for (int i = 1; i <= 3; i++) Do($"drag wood{i} truck2", "wait 1", "tap forwardbtn", "wait 3.1");
        Assert.Equal(13.14f, At("truck2").x, 2);
        // All three logs ride with the truck, ending within half a unit of its x.
        for (int i = 1; i <= 3; i++) Assert.Equal(At("truck2").x, At($"wood{i}").x, 0.5);
        var waiting = At("wood2");
        // Dragging wood2 to the table before wood1 leaves it exactly where it waited, so logs
        // reach the table only in order.
        Do("drag wood2 table", "wait 3");
        Assert.Equal(waiting, At("wood2"));
        for (int i = 1; i <= 3; i++)
        {
            Do($"drag wood{i} table", "wait 3.1");
            // Every log ends at the same table x.
            Assert.Equal(24.54f, At($"wood{i}").x, 2);
        }
        Do("wait 1");
        Assert.Equal(21.75f, At("Next-b").x, 2);
        NextOpens("scene 9 Main");
    }

    [Fact]
    public void TheSawCutsOnlyAtTheNextSpot()
    {
        Scene(8);
        // A cut at col3 out of turn makes no cutting sound, while col1 does.
        Do("wait 1", "drag Sawobj col3", "wait 1");
        Assert.False(Logged("sound metal cutting"));
        Do("drag Sawobj col1", "wait 1");
        Assert.True(Logged("sound metal cutting"));
    }

    [Fact]
    public void MainBuildsTheRoadAndTheBridgeAndHomeShowsAnAdAndOpensTheMenu()
    {
        Scene(9);
        Do(Pipes);
        for (int i = 1; i <= 3; i++)
        {
            // Each pipe Pi dropped on slot Ri snaps to the slot's position.
            Do($"drag P{i} R{i}", "wait 2");
            Assert.Equal(At($"R{i}"), At($"P{i}"));
        }
        Do("tap mixbackw", "wait 5");
        // Three down-and-forward runs of the mixer.
        Do(Times(3, "tap mixdown", "wait 4", "tap mixforw", "wait 4"));
        Do("drag iron-frame hide-ironfram", "wait 5");
        Assert.Equal(At("hide-ironfram"), At("iron-frame"));
        // Fixed run that finishes the road and the bridge, with the long waits covering the
        // slowest moving steps.
        Do("tap mixbackw", "wait 17", "tap mixforw", "wait 1", "tap forwardb", "wait 3", "tap upward", "wait 2.2",
            "tap forwardb", "wait 21", "tap downword", "wait 2", "tap forwardb", "wait 3", "tap bul_b", "wait 23",
            "tap mixbackw", "wait 14", "tap mixforw", "wait 8");
        Assert.True(Engine.Named("roads").activeSelf);
        Assert.True(Engine.Named("hidebridge").activeSelf);
        Do("tap home", "wait 0.1");
        // The three log lines starting at the ad must be the ad, the loading scene and the menu,
        // in that order.
        Assert.Equal(new[] { "ad", "scene 10 LoadingScene", "scene 0 MainScene" }, Engine.Log.GetRange(Engine.Log.IndexOf("ad"), 3));
    }

    [Fact]
    public void EachPipeSlotTakesOnlyItsOwnPipe()
    {
        Scene(9);
        Do(Pipes);
        // P2 dropped on R1 is refused and keeps its Drag, while P1 on R1 is taken and its Drag is
        // removed.
        Do("drag P2 R1", "wait 1.1");
        Assert.NotNull(Part<Drag>("P2"));
        Do("drag P1 R1", "wait 1.1");
        Assert.Null(Part<Drag>("P1"));
    }
}
