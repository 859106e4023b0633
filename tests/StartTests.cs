/*
 * Checks the menu scene, the loading scene's routing, Escape handling in the menu and in every
 * level, the host's console front end, and the Drag component on draggable objects. Most tests
 * drive the host through Play. The quit test instead feeds commands on standard input to Host.Main
 * and reads what it prints.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class StartTests
{
    [Fact]
    public void MenuShowsItsBannerStopsThePlayAnimationAndOpensItsLinks()
    {
        Scene(0);
        // The banner request is logged as soon as the menu starts.
        Assert.True(Logged("banner AdPosition_TopCenter"));
        Do("wait 3");
        // After three seconds the play button's animator is off.
        Assert.False(Part<Animator>("play").enabled);
        Do("tap rate", "tap more");
        Assert.True(Logged("url https://play.google.com/store/apps/details?id=com.samplegames.bridge.builder.repair.game"));
        Assert.True(Logged("url https://play.google.com/store/apps/developer?id=Sample+Games"));
    }

    [Fact]
    public void PlayGoesThroughTheLoadingSceneToTheOldBridge()
    {
        Scene(0);
        Do("tap play", "wait 0.1");
        // Only scene lines are kept, so other log lines don't matter, and 0.1 seconds is enough
        // for play to pass through the loading scene.
        Assert.Equal(new[] { "scene 0 MainScene", "scene 10 LoadingScene", "scene 1 oldbridge" }, Engine.Log.FindAll(l => l.StartsWith("scene ")));
    }

    [Fact]
    public void LoadingSceneOpensTheSceneThatTheLastNextButtonNamed()
    {
        Scene(4);
        Do("tap Next-b", "wait 1.1");
        Assert.Equal(new[] { "scene 4 ironrodMain", "scene 10 LoadingScene", "scene 5 WeldingMain" }, Engine.Log.FindAll(l => l.StartsWith("scene ")));
    }

    [Fact]
    public void EscapeOpensTheExitPanelInOneOfItsColoursUntilNoClosesIt()
    {
        Scene(0);
        Do("key Escape");
        var panel = Engine.Named("ExitPopBg");
        Assert.True(panel.activeSelf);
        // The panel's colour must be one of ExitPopUp's arrayOfColors.
        Assert.Contains(Part<Image>("ExitPopBg").color, Part<ExitPopUp>("ExitPopUp").arrayOfColors);
        // While the panel is open the menu buttons find nothing, and Do joins the three misses
        // with newlines.
        Assert.Equal("nothing to tap: play\nnothing to tap: rate\nnothing to tap: more", Do("tap play", "tap rate", "tap more"));
        Do("tap rateus", "tap morefun");
        Assert.True(Logged("url https://example.com/rate-us"));
        Assert.True(Logged("url https://example.com/more-fun"));
        // No hides the panel, resets its colour to white, and makes rate work again, so Do returns
        // the empty string.
        Do("tap no");
        Assert.False(panel.activeSelf);
        Assert.Equal(Color.white, Part<Image>("ExitPopBg").color);
        Assert.Equal("", Do("tap rate"));
    }

    [Fact]
    public void YesPlaysTheClickQuitsAndEndsTheConsole()
    {
        // Console output is captured and three input lines are fed in. The trailing show play must
        // print nothing after quit.
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        Console.SetIn(new StringReader("key Escape\ntap yes\nshow play\n"));
        try
        {
            Host.Main(new string[0]);
        }
        finally
        {
            // Runs even if Main throws, restoring standard output and clearing Engine.Printer
            // before the next test.
            Console.SetOut(console);
            Engine.Printer = null;
        }
        // Carriage returns are stripped so the check holds with either newline style.
        Assert.EndsWith("sound button click\nquit\n", output.ToString().Replace("\r", ""));
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    [InlineData(5)]
    [InlineData(6)]
    [InlineData(7)]
    [InlineData(8)]
    [InlineData(9)]
    public void EscapeInALevelGoesBackToTheOldBridge(int level)
    {
        Scene(level);
        // Clearing the log drops the scene line that starting the level wrote, which matters for
        // level 1, so the check sees only what Escape caused.
        Engine.Log.Clear();
        Do("key Escape", "wait 0.1");
        Assert.True(Logged("scene 1 oldbridge"));
    }

    [Fact]
    public void AnObjectCarryingDragFollowsADragAndOneWhoseDragWasRemovedStaysPut()
    {
        Scene(3);
        // Dragging a bag onto another object moves it to that object's position.
        Do("drag cement (0) cement (6)");
        Assert.Equal(At("cement (6)"), At("cement (0)"));
        // Once the bag is loaded onto the truck its Drag is gone, so a later drag leaves it where
        // it is.
        Do("tap forw", "wait 4", "tap backw", "wait 4.1", "drag cement (0) truck1", "wait 1.1");
        var loaded = At("cement (0)");
        Do("drag cement (0) cement (6)");
        Assert.Equal(loaded, At("cement (0)"));
    }
}
