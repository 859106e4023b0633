/*
 * Drives scenes 4, 5 and 6 through the host's text commands using the static Play helpers. It
 * checks where objects end up, which renderers, colliders and buttons are on, and what the engine
 * logged. Each test starts its scene fresh with Scene, then replays taps, drags and waits as a
 * player would. The waits give tweens and timed steps time to finish before the next assertion.
 * The shared command arrays fix the order each scene needs, and the companion tests break that
 * order on purpose to check that out-of-turn input changes nothing.
 */
using UnityEngine;
using Xunit;
using static Play;

public class IronRodWeldingGritTests
{
    /// <summary>
    /// Forw comes before shutter. Tapping the shutter before the truck has moved leaves the first
    /// rod undraggable, so these two taps must stay in this order.
    /// </summary>
    static readonly string[] Open = { "tap forw", "wait 3", "tap shutter", "wait 2" };
    /// <summary>
    /// Each rod is dropped on its own shadow with a pause after it, and the last, longer wait lets
    /// the scene settle before welding starts.
    /// </summary>
    static readonly string[] PlaceRods = { "wait 1", "drag dragrod1 shadow1", "wait 1", "drag dragrod2 shadow2", "wait 1", "drag dragrod3 shadow3", "wait 2.5" };

    /// <summary>
    /// Rod numbers are 0-based as in the object names. For example, Load(2) yields "drag iron-rod
    /// (2) truck2" then "wait 1.1", which lets the load step finish before the next rod.
    /// </summary>
    static string[] Load(int rod) => new[] { $"drag iron-rod ({rod}) truck2", "wait 1.1" };

    /// <summary>
    /// Weld points are 1-based col names, and the 3.2-second wait covers one weld before the
    /// machine may be taken to the next point.
    /// </summary>
    static string[] Weld(int point) => new[] { $"drag weldmachine col{point}", "wait 3.2" };

    [Fact]
    public void IronRodsAreLoadedOneByOneAndNextOpensWelding()
    {
        Scene(4);
        Do(Open);
        for (int i = 0; i < 5; i++)
        {
            Do(Load(i));
            // Loading rod i hides its loose sprite and shows the truck sprite numbered one higher,
            // so rod 0 shows rod1 and rod 4 shows rod5.
            Assert.False(Part<SpriteRenderer>($"iron-rod ({i})").enabled);
            Assert.True(Part<SpriteRenderer>($"rod{i + 1}").enabled);
        }
        // Forward only acts after the fifth rod, and the 4-second wait lets the truck and the Next
        // button finish moving to the positions checked below.
        Do("tap forw", "wait 4");
        Assert.Equal(-11, At("tobj").x, 2);
        Assert.Equal(4.08f, At("Next-b").x, 2);
        NextOpens("scene 5 WeldingMain");
    }

    [Fact]
    public void TheShutterWaitsForTheTruckRodsWaitTheirTurnAndOnlyTheFifthFreesForward()
    {
        Scene(4);
        // Tapping the shutter before the truck has come forward leaves the first rod's collider
        // off, so it can't be dragged yet.
        Do("tap shutter", "wait 2");
        Assert.False(Part<BoxCollider>("iron-rod (0)").enabled);
        Do(Open);
        // Do returns the host's miss line when a drag finds nothing. Rod 1 can't move before rod
        // 0, so rods go in index order.
        Assert.Equal("nothing to drag: iron-rod (1) truck2", Do("drag iron-rod (1) truck2"));
        for (int i = 0; i < 4; i++) Do(Load(i));
        // After four rods forw is still disabled, so tapping it would do nothing, and only the
        // fifth load turns it on.
        Assert.False(Part<tk2dButton>("forw").enabled);
        Do(Load(4));
        Assert.True(Part<tk2dButton>("forw").enabled);
    }

    [Fact]
    public void WeldingPlacesTheRodsWeldsFourPointsAndNextOpensGrit()
    {
        Scene(5);
        Do(PlaceRods);
        // Each dragged rod ends at its shadow's world position.
        for (int i = 1; i <= 3; i++) Assert.Equal(At($"shadow{i}"), At($"dragrod{i}"));
        for (int i = 1; i <= 4; i++) Do(Weld(i));
        Do("wait 1");
        // Four welds must give four spark sounds, counted over the whole log.
        Assert.Equal(4, Engine.Log.FindAll(l => l == "sound welding-spark").Count);
        Assert.Equal(11.42f, At("weldmachine").x, 2);
        // Part returns null when the component is gone, so after the last weld the machine can no
        // longer be dragged.
        Assert.Null(Part<Drag>("weldmachine"));
        Assert.Equal(6.26f, At("Next-b").x, 2);
        NextOpens("scene 6 GritCollect");
    }

    [Fact]
    public void TheMachineWeldsOnlyAtTheNextPoint()
    {
        Scene(5);
        Do(PlaceRods);
        // Dragging to the second point first plays no spark, and the machine welds only at the
        // next point in order.
        Do(Weld(2));
        Assert.False(Logged("sound welding-spark"));
        Do(Weld(1));
        Assert.True(Logged("sound welding-spark"));
    }

    [Fact]
    public void TheThirdWeldStopsItsHint()
    {
        Scene(5);
        Do(PlaceRods);
        for (int i = 1; i <= 3; i++) Do(Weld(i));
        // After three welds the third hint is both hidden and no longer animating.
        Assert.False(Part<SpriteRenderer>("windi-3").enabled);
        Assert.False(Part<Animator>("windi-3").enabled);
    }

    [Fact]
    public void GritCollectDigsTwoBurrowsInTwoRoundsAndNextOpensMixture()
    {
        Scene(6);
        // Expected burrow x scale after each of the three dig cycles in a round.
        float[] growth = { 0.4f, 0.7f, 1 };
        for (int round = 1; round <= 2; round++)
        {
            Do("tap minerforw", "wait 3");
            // The miner stops at a different x in each round, one stop per burrow.
            Assert.Equal(round == 1 ? -2.81f : 5.1f, At("miner").x, 2);
            foreach (var size in growth)
            {
                // One dig cycle raises, waits, lowers, then waits long enough for the scale tween
                // to finish before the size is checked.
                Do("tap minerupward", "wait 3", "tap minerdownword", "wait 6.6");
                Assert.Equal(size, Scale($"burrow{round}").x, 2);
            }
            Do("tap backwardb", "wait 4", "tap dig-backwardb", "wait 2");
            Do("tap dig-upward", "wait 2", "tap dig-downward", "wait 5.1");
            // In the second round the first dump already hides loaderstone2, and the first round
            // skips this check.
            Assert.True(round == 1 || !Part<SpriteRenderer>("loaderstone2").enabled);
            // Two more dumps make three per round, after which loaderstone3 must be showing.
            Do(Times(2, "tap dig-upward", "wait 2", "tap dig-downward", "wait 5.1"));
            Assert.True(Part<SpriteRenderer>("loaderstone3").enabled);
            Do("wait 3", "tap digforwardb", "wait 2");
        }
        Do("wait 1");
        Assert.Equal(12.27f, At("Next-b").x, 2);
        NextOpens("scene 7 Mixture");
    }
}
