// The build list, and each scene's setup: only what placeholders cannot stand for. The objects that
// carry the scripts, under the names the scripts test; their public fields; the buttons wired to
// the methods they start; and the objects that take part in drags and contacts, apart from each
// other, from the origin and from where the scripts' tweens send things, so that only the player's
// drags make contacts. Buttons stand in a row above the play field.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene by hand: Engine.LoadNow clears every object, coroutine and contact and then
/// calls the Setup registered here, so every object a setup makes belongs to the scene being
/// loaded.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Counts the buttons made since the program started and is never reset, so a scene's buttons
    /// take different row slots on each load. Any 12 buttons made one after another still take 12
    /// different slots, and no scene here makes more than 12.
    /// </summary>
    static int buttons;

    public static void Register()
    {
        // Host.Start calls Register before every load, so this guard keeps the list from growing.
        // A list position is its build index: MainScene is 0, oldbridge 1 and LoadingScene 10.
        // These are the numbers that Host.Start and LoadingScene.SceneNumber pass to Engine.Load,
        // so inserting an entry shifts every index after it.
        if (Engine.BuildList.Count > 0) return;
        Engine.BuildList.Add(("MainScene", Menu));
        Engine.BuildList.Add(("oldbridge", OldBridge));
        Engine.BuildList.Add(("sandcollect", SandCollect));
        Engine.BuildList.Add(("cementcollect", CementCollect));
        Engine.BuildList.Add(("ironrodMain", IronRod));
        Engine.BuildList.Add(("WeldingMain", Welding));
        Engine.BuildList.Add(("GritCollect", Grit));
        Engine.BuildList.Add(("Mixture", Mixing));
        Engine.BuildList.Add(("WoodCutMain", WoodCut));
        Engine.BuildList.Add(("Main", RoadAndBridge));
        // LoadingScene gets no other objects: the one object only carries the script, whose Start
        // asks for the scene SceneNumber names, and that load runs at the start of the following
        // frame.
        Engine.BuildList.Add(("LoadingScene", () => Make("LoadingScene").AddComponent<LoadingScene>()));
    }

    static void Menu()
    {
        var menu = Make("MainScene");
        menu.AddComponent<MainScene>();
        var exit = Make("ExitPopUp");
        var panel = exit.AddComponent<ExitPopUp>();
        // The pop-up background carries an Image, whose colour Show reports. The four pop-up
        // buttons below are made as its children.
        panel.ExitPopBg = Make("ExitPopBg");
        panel.ExitPopBg.AddComponent<Image>();
        // These three buttons send to the MainScene object and are also kept in the pop-up's
        // fields.
        panel.playOfMainPage = Button("play", menu, "Play_btn", true);
        panel.rateOfMainPage = Button("rate", menu, "RateUs", true);
        panel.moreFunOfMainPage = Button("more", menu, "MoreGame", true);
        panel.buttonAudioSource = exit.AddComponent<AudioSource>();
        // PlayOneShot writes the clip's name to the log, so a click logs "sound button click".
        panel.buttonClickSound = new AudioClip { name = "button click" };
        panel.RateUs_Android = "https://example.com/rate-us";
        panel.MoreFun_Android = "https://example.com/more-fun";
        panel.arrayOfColors = new[]
        {
            new Color(1, 0, 0), new Color(1, 0.5f, 0), new Color(1, 1, 0), new Color(0, 1, 0),
            new Color(0, 1, 1), new Color(0, 0, 1), new Color(1, 0, 1),
        };
        // The pop-up's own buttons target the ExitPopUp object, not the menu. They sit under the
        // background, so deactivating ExitPopBg makes all four unpressable, as Press looks only at
        // objects active in hierarchy.
        Button("yes", exit, "YesButton", true, panel.ExitPopBg);
        Button("no", exit, "NoButton", true, panel.ExitPopBg);
        Button("rateus", exit, "rateButton", true, panel.ExitPopBg);
        Button("morefun", exit, "moreFunButton", true, panel.ExitPopBg);
    }

    static void OldBridge()
    {
        // forw carries the level script with its collider off, so it can be neither pressed nor
        // touched. It sits at y 12, in the buttons' row, left of slot 0.
        var forw = Box("forw", -2, 12, false);
        forw.AddComponent<oldbridge>();
        Button("Next-b", forw, "Next_func", true);
        // col1's collider starts on, so its collision script hears OnTriggerEnter on the first
        // frame any other enabled box starts to overlap it.
        Box("col1", -5.5f, 1.09f, true).AddComponent<oldbridgeCollision>();
        // The press pans Main from x 8 to 0.01, so truck1 crosses from x 2.12 towards col1.
        Box("truck1", -11, -1, true, Make("Main", 8, 0));
    }

    static void SandCollect()
    {
        var carrier = Make("sandcollect");
        var script = carrier.AddComponent<sandcollect>();
        // loaderbutton is a plain parent that starts active. diggerbutton starts inactive, which
        // hides the three buttons under it from Press until a script activates it.
        script.loaderbutton = Make("loaderbutton");
        script.diggerbutton = Make("diggerbutton", active: false);
        Button("forwardb", carrier, "loaderforward", true, script.loaderbutton);
        Button("digforwardb", carrier, "Digforward", true, script.diggerbutton);
        // downword and upward are also made with on false, so their tk2dButton starts disabled
        // even once diggerbutton is active.
        Button("downword", carrier, "digging", false, script.diggerbutton);
        Button("upward", carrier, "digdownward", false, script.diggerbutton);
        Button("Next-b", carrier, "nextfun", true);
    }

    static void CementCollect()
    {
        var carrier = Make("cementcollect");
        carrier.AddComponent<cementcollect>();
        // backw's button starts disabled, unlike forw and Next-b.
        Button("forw", carrier, "Forward_fun", true);
        Button("backw", carrier, "Backward_func");
        Button("Next-b", carrier, "nextfun", true);
        // truck1 sits at x 0 under Tobj at x -10, so its world position is (-10, 0). Its box
        // starts off.
        var truck = Box("truck1", 0, 0, false, Make("Tobj", -10, 0));
        // Each praise name becomes its own object with an AudioSource, so playing one logs "sound"
        // followed by that name.
        truck.AddComponent<CementCollide>().sounds = Sounds("Amazing", "Exceptional", "Fantastic", "Outstanding", "Great job", "Nice work", "Very good", "Wow");
        for (int i = 0; i < 12; i++)
        {
            // Twelve markers under the truck in a 4 by 3 grid of 0.3 steps. For i 5 the column is
            // 1 and the row is 1, giving local (-0.15, 0) and world (-10.15, 0) while Tobj stays
            // at -10.
            Make($"R1 ({i})", -0.45f + i % 4 * 0.3f, -0.3f + i / 4 * 0.3f, truck);
            // Twelve bags in two rows of six, 1.5 apart, so no two 1 x 1 boxes touch; i 7 lands at
            // (-0.5, -4.5). Only bag 0 starts with its box on, so at first it is the only bag
            // Press or a drag can pick.
            var bag = Box($"cement ({i})", -2 + i % 6 * 1.5f, -3 - i / 6 * 1.5f, i == 0);
            // FindWithTag("cmnt") returns the first active bag in creation order, which is bag 0
            // while it exists.
            bag.tag = "cmnt";
            bag.AddComponent<Drag>();
        }
    }

    static void IronRod()
    {
        var carrier = Make("ironrodMain");
        carrier.AddComponent<ironrodMain>();
        Button("forw", carrier, "Forward_fun", true);
        Button("shutter", carrier, "shutter_func");
        Button("Next-b", carrier, "Nextfun", true);
        // truck2 ends up at world (-8, 0) with its box on. The five rods start with boxes off at y
        // -4, x -3 to 3 in steps of 1.5.
        Box("truck2", 0, 0, true, Make("tobj", -8, 0)).AddComponent<IronRodCollide>();
        for (int i = 0; i < 5; i++) Box($"iron-rod ({i})", -3 + i * 1.5f, -4, false).AddComponent<Drag>();
    }

    static void Welding()
    {
        var carrier = Make("WeldingMain");
        carrier.AddComponent<WeldingMain>();
        Button("Next-b", carrier, "Nextfun", true);
        // Shadows and drag rods pair up by index, so shadow1 at x -4.5 goes with dragrod1 at x -6.
        // Each pair is 6 apart in y (3.5 against -2.5).
        float[] shadows = { -4.5f, -0.2f, 6.5f }, rods = { -6, -2, 4.5f };
        for (int i = 1; i <= 3; i++)
        {
            Box($"shadow{i}", shadows[i - 1], 3.5f, true).AddComponent<wedingcol>();
            var rod = Box($"dragrod{i}", rods[i - 1], -2.5f, true);
            rod.AddComponent<Drag>();
            // rod{i} sits at (0, 0) under its drag handle, so its world position equals the
            // handle's wherever the handle is moved.
            Box($"rod{i}", 0, 0, true, rod);
        }
        var machine = Box("weldmachine", 14, 0.62f, true);
        machine.AddComponent<Drag>();
        // machinepart sits at (0, 0) on weldmachine at (14, 0.62), so it moves with the machine.
        // Contacts with the child's own box reach its weldingmachine script.
        Box("machinepart", 0, 0, true, machine).AddComponent<weldingmachine>();
        // The weld points, where each weld moves the machine to.
        Box("col1", 9.75f, 0.04f, false);
        // Like col1, these weld points have their boxes off, so they take no part in contacts or
        // presses unless a script enables them.
        Box("col2", 8.57f, 1.64f, false);
        Box("col3", 4.34f, 0.09f, false);
        Box("col4", 2.78f, 1.56f, false);
    }

    static void Grit()
    {
        var carrier = Make("GritCollect");
        var script = carrier.AddComponent<GritCollect>();
        script.minerbutton = Make("minerbutton");
        script.diggerbutton = Make("diggerbutton", active: false);
        Button("minerforw", carrier, "Minerforward", true, script.minerbutton);
        Button("minerupward", carrier, "minerUp", false, script.minerbutton);
        Button("minerdownword", carrier, "minerdown", false, script.minerbutton);
        Button("backwardb", carrier, "Miner_Back", false, script.minerbutton);
        Button("dig-backwardb", carrier, "Digger_Back_fun", false, script.diggerbutton);
        Button("dig-upward", carrier, "Digger_Up_func", false, script.diggerbutton);
        Button("dig-downward", carrier, "Digger_down_func", false, script.diggerbutton);
        Button("digforwardb", carrier, "Digger_Forward_func", false, script.diggerbutton);
        Button("Next-b", carrier, "Next_Func", true);
    }

    static void Mixing()
    {
        var carrier = Make("Mixture");
        var script = carrier.AddComponent<Mixture>();
        // Unlike the loader and digger parents of the other scenes, both Mixture button parents
        // start active.
        script.loader_button = Make("loader_button");
        script.mixer_button = Make("mixer_button");
        // Of the loader's four buttons, only backwardb starts enabled.
        Button("backwardb", carrier, "back_func", true, script.loader_button);
        Button("upward", carrier, "Up_func", false, script.loader_button);
        Button("downword", carrier, "Down_func", false, script.loader_button);
        Button("forwardb", carrier, "Forw_func", false, script.loader_button);
        Button("Cement-pack", carrier, "Cement_func");
        Button("pump-part", carrier, "pump_func");
        Button("mixbtn", carrier, "Mixbtn_func");
        Button("Next-b", carrier, "nextfun", true);
        // Scisser-anim carries both cementCol and Drag, with its box on at (14, -3).
        var scissors = Box("Scisser-anim", 14, -3, true);
        scissors.AddComponent<cementCol>();
        scissors.AddComponent<Drag>();
        Box("cmntpart1", 12, 4.5f, true);
        var collector = Box("collector", 5, -2, true);
        collector.AddComponent<Drag>();
        // collect-col sits at (0, 0) on the collector handle at (5, -2), so dragging the collector
        // carries the collectorCol script's box with it.
        Box("collect-col", 0, 0, true, collector).AddComponent<collectorCol>();
        // sand, cement and mixer are markers with their boxes off.
        Box("sand", 3, 4.5f, false);
        Box("cement", 9, 4.5f, false);
        Box("mixer", -6, 1, false);
        // Baltic, at (-2.4, -3.5), carries mixCol and Drag but starts with its box off, so Press
        // refuses it.
        var bucket = Box("Baltic", -2.4f, -3.5f, false);
        bucket.AddComponent<mixCol>();
        bucket.AddComponent<Drag>();
    }

    static void WoodCut()
    {
        var carrier = Make("WoodCutMain");
        var script = carrier.AddComponent<WoodCutMain>();
        Button("backbtn", carrier, "back_func");
        Button("forwardbtn", carrier, "forw_btn");
        Button("Next-b", carrier, "Next_fun", true);
        var saw = Box("Sawobj", 1.76f, -4, true);
        saw.AddComponent<Drag>();
        // The Saw child at (0, 0) of Sawobj holds woodcutCol. It is handed six plain objects made
        // at the origin.
        var cut = Box("Saw", 0, 0, true, saw).AddComponent<woodcutCol>();
        cut.tropi1anim = Make("tropi1anim");
        cut.tropi1anim2 = Make("tropi1anim2");
        cut.tropi1anim3 = Make("tropi1anim3");
        cut.tropi1anim4 = Make("tropi1anim4");
        cut.tropi1anim5 = Make("tropi1anim5");
        cut.tropi1anim6 = Make("tropi1anim6");
        // The cut spots, where each cut first moves the saw to.
        float[,] spots = { { -0.191f, 0.275f }, { 0.028f, -1.773f }, { 5.17f, 0.16f }, { 5.224f, -2.006f }, { 9.146f, 0.128f }, { 8.936f, -2.046f } };
        // Of the six cut spots, only col1 starts with its box on.
        for (int i = 0; i < 6; i++) Box($"col{i + 1}", spots[i, 0], spots[i, 1], i == 0);
        var wood = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            wood[i] = Box($"wood{i + 1}", -6 + i * 2, 3, false);
            // The tags follow the index, so wood[0] is w1. WoodCutMain, truck_col and table_col
            // are all handed these same three objects.
            wood[i].tag = $"w{i + 1}";
            wood[i].AddComponent<Drag>();
        }
        (script.wood1, script.wood2, script.wood3) = (wood[0], wood[1], wood[2]);
        // truck2 at (24, -1.64) has its box on. R1 to R3 are markers 0.3 apart along its top, for
        // example R1 at world (23.7, -1.34).
        var truck = Box("truck2", 24, -1.64f, true);
        var load = truck.AddComponent<truck_col>();
        load.sounds = Sounds("Very good", "bravo", "Wow");
        (load.col1, load.col2, load.col3) = (wood[0], wood[1], wood[2]);
        (load.R1, load.R2, load.R3) = (Make("R1", -0.3f, 0.3f, truck), Make("R2", 0, 0.3f, truck), Make("R3", 0.3f, 0.3f, truck));
        // table at (18, 6) has its box on and shares the same three woods.
        var table = Box("table", 18, 6, true).AddComponent<table_col>();
        (table.w1, table.w2, table.w3) = (wood[0], wood[1], wood[2]);
        table.sounds = Sounds("Outstanding", "Exceptional", "Great job");
    }

    static void RoadAndBridge()
    {
        var carrier = Make("Main");
        var main = carrier.AddComponent<Main>();
        // Of Main's nine objects, only loader_btn starts active. The others hide their children
        // until a script activates them.
        main.loader_btn = Make("loader_btn");
        main.miner_btn = Make("miner_btn", active: false);
        main.mixer_btn = Make("mixer_btn", active: false);
        main.buldozer_btn = Make("buldozer_btn", active: false);
        main.hide_pipe = Make("hide_pipe", active: false);
        main.iron_fram = Make("iron_fram", active: false);
        main.loader_stones = Make("loader_stones", active: false);
        main.roads = Make("roads", active: false);
        main.hidebridge = Make("hidebridge", active: false);
        // Two buttons are named backwardb, and Press takes the first active one. With loader_btn
        // active it reaches loader_come; once loader_btn is inactive and miner_btn is active, it
        // reaches Miner_back. If both parents are active, the loader's button wins because it was
        // made first.
        Button("backwardb", carrier, "loader_come", true, main.loader_btn);
        Button("upward", carrier, "Up_func", false, main.loader_btn);
        Button("downword", carrier, "Down_func", false, main.loader_btn);
        Button("forwardb", carrier, "Forw_func", false, main.loader_btn);
        Button("minerforw", carrier, "Miner_come", false, main.miner_btn);
        Button("minerupward", carrier, "miner_Up", false, main.miner_btn);
        Button("backwardb", carrier, "Miner_back", false, main.miner_btn);
        Button("mixbackw", carrier, "mix_come", false, main.mixer_btn);
        Button("mixdown", carrier, "mix_down", false, main.mixer_btn);
        Button("mixforw", carrier, "mix_go", false, main.mixer_btn);
        Button("bul_b", carrier, "buldozer_come", false, main.buldozer_btn);
        // home has no parent, so it is the one Main button that stays reachable.
        Button("home", carrier, "Home", true);
        for (int i = 1; i <= 3; i++)
        {
            // P1 to P3 lie at x 2, 4 and 6 (y -4), and R1 to R3 at x 8, 11 and 14 (y -1.5), all
            // under hide_pipe. None of them takes part in contacts, and their scripts get no Start
            // or Update, until hide_pipe is active.
            Box($"P{i}", i * 2, -4, true, main.hide_pipe).AddComponent<Drag>();
            Box($"R{i}", 5 + i * 3, -1.5f, true, main.hide_pipe).AddComponent<pipe_col>().mixer_btn = main.mixer_btn;
        }
        // iron-frame is under the inactive iron_fram. hide-ironfram has no parent and its box is
        // on from the start. Its script is given a mixer pipe object made at the origin.
        Box("iron-frame", 5, 5, true, main.iron_fram).AddComponent<Drag>();
        Box("hide-ironfram", 13, 4, true).AddComponent<iron_rod>().mixer_pipe = Make("mixer pipe");
    }

    /// <summary>
    /// The parent is set before localPosition, so x and y are relative to the parent. An inactive
    /// object is hidden, with its children, from Press, Find and contacts, but Named still finds
    /// it.
    /// </summary>
    static GameObject Make(string name, float x = 0, float y = 0, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        go.transform.parent = parent?.transform;
        go.transform.localPosition = new Vector3(x, y);
        go.SetActive(active);
        return go;
    }

    static GameObject Box(string name, float x, float y, bool on, GameObject parent = null)
    {
        var go = Make(name, x, y, parent);
        // Each box is 1 x 1 at the object's scale. With on false, contacts skip the box and Press
        // refuses the object.
        go.AddComponent<BoxCollider>().enabled = on;
        return go;
    }

    /// <summary>A button that sends its message to the scene's script; it starts disabled unless on.</summary>
    static GameObject Button(string name, GameObject target, string message, bool on = false, GameObject parent = null)
    {
        // The row slot comes from the shared counter: the 14th button made has counter 13, slot 1,
        // so it sits at x 2, y 12. That is relative to the parent, and every parent used here sits
        // at the origin, so it is also the button's world spot.
        var go = Box(name, buttons++ % 12 * 2, 12, true, parent);
        var button = go.AddComponent<tk2dButton>();
        button.targetObject = target;
        button.messageName = message;
        button.enabled = on;
        return go;
    }

    /// <summary>
    /// A component's name is its object's name, so each AudioSource logs under the name given here.
    /// </summary>
    static AudioSource[] Sounds(params string[] names) => Array.ConvertAll(names, n => Make(n).AddComponent<AudioSource>());
}
