/*
 * Plays scenes 1, 2 and 3: the truck crossing and falling with the old bridge, the two sand loads,
 * and the twelve cement bags. Paired tests check the guard rules. The crossing needs the truck
 * ready and pauses while forw is released, and upward before downword does nothing. Bags must go
 * on in index order, and only the last one sends the truck off.
 */
using UnityEngine;
using Xunit;
using static Play;

public class OldBridgeSandCementTests
{
    /// <summary>
    /// One dig-and-fill cycle lowers then raises, and the 3.2-second wait lets both the pile and
    /// the load tweens finish.
    /// </summary>
    static readonly string[] DigAndFill = { "tap downword", "wait 3", "tap upward", "wait 3.2" };
    /// <summary>
    /// Drives forward then back so the truck is parked where the bags can be dropped.
    /// </summary>
    static readonly string[] Park = { "tap forw", "wait 4", "tap backw", "wait 4.1" };

    [Fact]
    public void TheTruckCrossesFallsWithTheBridgeAndNextOpensSandCollect()
    {
        Scene(1);
        // Holding forw for four seconds lets the crossing complete, and the 11-second wait covers
        // the fall.
        Do("wait 3", "press forw", "wait 4", "release forw", "wait 11");
        // After the crossing the forw collider is off, so it can't be pressed again.
        Assert.False(Part<BoxCollider>("forw").enabled);
        // Checked to three decimals because the fallen truck's scale is this small.
        Assert.Equal(0.05f, Scale("truck1").x, 3);
        Assert.Equal(-2.68f, At("truck1").y, 2);
        Assert.Equal(4.27f, At("Next-b").x, 2);
        NextOpens("scene 2 sandcollect");
    }

    [Fact]
    public void TheCrossingWaitsForTheTruckAndPausesWhileForwIsReleased()
    {
        Scene(1);
        // Pressing before the three-second wait finds nothing, so Do returns the miss line and
        // Main stays at x 8.
        Assert.Equal("nothing to press: forw", Do("press forw", "wait 1"));
        Assert.Equal(8, At("Main").x, 2);
        // A one-second press moves Main left of 8, and after release a further second leaves it
        // where it paused.
        Do("wait 2", "press forw", "wait 1", "release forw");
        float paused = At("Main").x;
        Assert.True(paused < 8);
        Do("wait 1");
        Assert.Equal(paused, At("Main").x, 3);
    }

    [Fact]
    public void SandCollectFillsTwoLoadsAndNextOpensCementCollect()
    {
        Scene(2);
        // Expected pile and load y scales after each of the three cycles, the same for both piles.
        float[] dug = { 0.4f, 0.8f, 1 }, filled = { 0.5f, 0.8f, 1 };
        foreach (var (pile, load) in new[] { ("burrow", "loadersand"), ("burrow2", "loadersand2") })
        {
            Do("tap forwardb", "wait 3", "tap digforwardb", "wait 2");
            for (int i = 0; i < 3; i++)
            {
                Do(DigAndFill);
                Assert.Equal(dug[i], Scale(pile).y, 2);
                Assert.Equal(filled[i], Scale(load).y, 2);
            }
        }
        Do("wait 1");
        // After both loads loader1 stops here, and a further forwardb tap leaves it in place.
        Assert.Equal(18.51f, At("loader1").x, 2);
        Assert.Equal(13.63f, At("Next-b").x, 2);
        Do("tap forwardb", "wait 3");
        Assert.Equal(18.51f, At("loader1").x, 2);
        NextOpens("scene 3 cementcollect");
    }

    [Fact]
    public void UpwardBeforeDownwordDoesNothing()
    {
        Scene(2);
        Do("tap forwardb", "wait 3", "tap digforwardb", "wait 2", "tap upward", "wait 3");
        // The early upward counted for nothing, so one proper cycle after it gives only the first
        // fill step, 0.5.
        Do(DigAndFill);
        Assert.Equal(0.5f, Scale("loadersand").y, 2);
    }

    [Fact]
    public void CementCollectLoadsTwelveBagsThatRideOffAndNextOpensIronRods()
    {
        Scene(3);
        Do(Park);
        // Bags go on with no waits between them, in index order.
        for (int i = 0; i < 12; i++) Do($"drag cement ({i}) truck1");
        Do("wait 6.1");
        Assert.Equal(-4.93f, At("Tobj").x, 2);
        for (int i = 0; i < 12; i++)
        {
            // Each bag ends within 0.1 of its matching R1 slot in both x and y.
            Assert.Equal(At($"R1 ({i})").x, At($"cement ({i})").x, 0.1);
            Assert.Equal(At($"R1 ({i})").y, At($"cement ({i})").y, 0.1);
        }
        NextOpens("scene 4 ironrodMain");
    }

    [Fact]
    public void BagsLoadOneAtATimeInOrderAndOnlyTheTwelfthSendsTheTruckOff()
    {
        Scene(3);
        Do(Park);
        // Bag 5 before bag 0 finds nothing to drag.
        Assert.Equal("nothing to drag: cement (5) truck1", Do("drag cement (5) truck1"));
        for (int i = 0; i < 11; i++) Do($"drag cement ({i}) truck1");
        Do("wait 2");
        // Eleven bags leave Tobj parked, and only the twelfth sends it left.
        Assert.Equal(5.29f, At("Tobj").x, 2);
        Do("drag cement (11) truck1", "wait 2");
        Assert.True(At("Tobj").x < 5);
    }
}
