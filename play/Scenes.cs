// The scenes the engine would load, built from code: the objects, names, tags, prefabs and field
// values (scene data) that the scripts in src/ look up, send to and instantiate. Art and sound
// are blank placeholders: empty objects and named empty clips.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Index order is the scene number: Engine.Start loads the first entry, and Level_01 to
    /// Level_04 sit at indexes 1 to 4, matching the level number that Level uses to read the tables
    /// below.
    /// </summary>
    public static readonly string[] names = { "Splash", "Level_01", "Level_02", "Level_03", "Level_04", "Shop", "MainMenu" };

    // Per level: where the progress marker starts and how far the finish gate stands, so that a
    // rider who boosts all the way reaches it inside the timer, after all rivals have come.
    static readonly float[] progress_start = { 0, -252, -102, -2, 78 };
    /// <summary>
    /// Both tables are indexed by level number, so entry 0 is never read; Level_02, for example,
    /// puts the gate at z 10200 and the marker at x -102.
    /// </summary>
    static readonly float[] gate_distance = { 0, 8200, 10200, 12200, 14200 };

    /// <summary>
    /// Effect templates set by Effects and read by Bike and Challenger, so every builder that makes
    /// bikes or rivals calls Effects first, as Shop and Level do.
    /// </summary>
    static GameObject audio_crash, explosion, fire, score_small, cracked_screen, nitro;

    /// <summary>
    /// Called by Engine.Load while a scene is being built; each test is separate and a name
    /// matching none builds nothing. For "Level_03" the text after the sixth character, "03", gives
    /// level 3.
    /// </summary>
    public static void Build(string name)
    {
        if (name == "Splash") Splash();
        if (name == "MainMenu") MainMenu();
        if (name == "Shop") Shop();
        if (name.StartsWith("Level_")) Level(int.Parse(name.Substring(6)));
    }

    /// <summary>
    /// Parents the object before setting its position, so x, y and z are local to the parent; ui
    /// objects get a RectTransform when created.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, bool ui = false)
    {
        var go = ui ? new GameObject(name, typeof(RectTransform)) : new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(x, y, z);
        return go;
    }

    static GameObject Ui(string name, GameObject parent = null, float x = 0, float y = 0)
    {
        return Obj(name, parent, x, y, 0, true);
    }

    static GameObject Label(string name, GameObject parent = null, float x = 0, float y = 0)
    {
        var go = Ui(name, parent, x, y);
        go.AddComponent<Text>();
        return go;
    }

    /// <summary>
    /// Serves plain box colliders and CharacterController alike; the trigger flag decides whether
    /// Engine's physics pass reports overlaps for this box.
    /// </summary>
    static T Box<T>(GameObject go, float x, float y, float z, bool trigger) where T : Collider, new()
    {
        var box = go.AddComponent<T>();
        box.size = new Vector3(x, y, z);
        box.isTrigger = trigger;
        return box;
    }

    static void Surpass(GameObject go, float distance)
    {
        go.AddComponent<Destroy_After_Surpass>().distance = distance;
    }

    /// <summary>
    /// Prefab marks the object in place, so callers that ignore the returned value still end up
    /// with a template.
    /// </summary>
    static GameObject After(GameObject go, float time)
    {
        go.AddComponent<Destroy_After_Time>().time = time;
        return Engine.Prefab(go);
    }

    static void Splash()
    {
        var controller = Obj("Controller");
        controller.AddComponent<Controller>();
        controller.AddComponent<Tester>();
        var audio = Obj("Audio_Controller");
        audio.AddComponent<AudioSource>();
        var sounds = audio.AddComponent<Audio_Controller>();
        sounds.click = new AudioClip("click");
        sounds.money = new AudioClip("money");
        sounds.cant = new AudioClip("cant");
        var ads = Obj("Ads");
        ads.AddComponent<Ads>();
        ads.AddComponent<ChartBoost_Load>();
        Obj("GPGS").AddComponent<GPGS>();
    }

    static void Music()
    {
        var music = Obj("Music");
        music.AddComponent<AudioSource>();
        var tracks = music.AddComponent<Sound_Controller>();
        tracks.audio_01 = new AudioClip("music_01");
        tracks.audio_02 = new AudioClip("music_02");
        tracks.audio_03 = new AudioClip("music_03");
        tracks.audio_04 = new AudioClip("music_04");
    }

    /// <summary>
    /// A Loading template that is stored in score tables and the city canvas rather than run; the
    /// two flags are passed through as given.
    /// </summary>
    static GameObject Loading(bool start, bool restart)
    {
        var loading = Ui("Loading");
        var script = loading.AddComponent<Loading>();
        script.start = start;
        script.restart = restart;
        return Engine.Prefab(loading);
    }

    static void MainMenu()
    {
        var city = Ui("Canvas_City");
        // Lockers are numbered 1 to 4 to match their names Locker_01 to Locker_04; since Prefab
        // walks the children, they become templates together with the city canvas.
        city.AddComponent<Canvas_City>().next = Loading(true, false);
        for (int i = 1; i <= 4; i++)
            Ui("Locker_0" + i, city).AddComponent<Locker>().locker = i;
        Engine.Prefab(city);
        var menu = Ui("Canvas_MainMenu");
        // The menu itself stays live and only holds a reference to the city template.
        menu.AddComponent<Canvas_MainMenu>().next = city;
        Label("Money", menu, 300, 200).AddComponent<Money>();
        Music();
        Obj("ChartBoost_Show").AddComponent<ChartBoost_Show>();
    }

    static void Effects()
    {
        // Audio_Crash, Explosion, Effect_Score_Small and Cracked_Screen get a Destroy_After_Time
        // lifetime through After; Fire and Nitro become templates with no lifetime.
        audio_crash = Obj("Audio_Crash");
        var source = audio_crash.AddComponent<AudioSource>();
        source.clip = new AudioClip("crash");
        source.playOnAwake = true;
        After(audio_crash, 2);
        explosion = Obj("Explosion");
        explosion.AddComponent<ParticleSystem>();
        After(explosion, 2);
        fire = Obj("Fire");
        fire.AddComponent<ParticleSystem>();
        Engine.Prefab(fire);
        score_small = After(Obj("Effect_Score_Small"), 1);
        cracked_screen = Ui("Cracked_Screen");
        cracked_screen.AddComponent<Cracked_Screen>();
        After(cracked_screen, 3);
        nitro = Obj("Nitro");
        nitro.AddComponent<Effect>();
        Engine.Prefab(nitro);
    }

    static GameObject Bike(int number, GameObject scoretable_restart)
    {
        // Starts 0.6 above the origin; Level then moves the live bike, while Shop turns each bike
        // into a template.
        var bike = Obj("Bike_0" + number, null, 0, 0.6f, 0);
        bike.tag = "player";
        var player = bike.AddComponent<Player>();
        Box<CharacterController>(bike, 0.8f, 1, 2, false);
        bike.AddComponent<Rigidbody>();
        bike.AddComponent<AudioSource>();
        var model = Obj("player_object", bike);
        Obj("Biker", model).AddComponent<Biker>();
        var leg = Obj("leg", model);
        leg.AddComponent<playerLeg>();
        Obj("leg_model", leg).AddComponent<Animation>();
        Obj("wheel", bike, 0, -0.2f, 0.8f).AddComponent<Player_Wheels>();
        var sound = Obj("Player_Sound", bike);
        sound.AddComponent<AudioSource>().clip = new AudioClip("engine");
        sound.AddComponent<Player_Sound>();
        Obj("camera_point", bike, 0, 2.15f, 0).AddComponent<camera_point>();
        Obj("Nitro_Emitter", bike, 0, 0, -1).AddComponent<Nitro_Emitter>().effect = nitro;
        var dust = Obj("Dust", bike, 0, -0.5f, -1);
        dust.AddComponent<ParticleSystem>();
        dust.AddComponent<Dust>();
        // The effect templates lie outside the bike's hierarchy, so when a bike template is cloned
        // Engine keeps these references, while player_object, which points at one of the bike's
        // own children, is moved to the clone's child.
        player.mouse = true;
        player.player_object = model;
        player.scoretable_restart = scoretable_restart;
        player.audio_crash = audio_crash;
        player.audio_brake = new AudioClip("brake");
        player.audio_turbo = new AudioClip("turbo");
        player.effect_explode = explosion;
        player.effect_score_small = score_small;
        player.effect_cracked_screen = cracked_screen;
        return bike;
    }

    static void Shop()
    {
        Effects();
        var shop = Obj("Player_Object_Update").AddComponent<Shop>();
        // Bike numbers 1 to 6 give the names Bike_01 to Bike_06; none gets a restart score table
        // here.
        shop.player_01 = Engine.Prefab(Bike(1, null));
        shop.player_02 = Engine.Prefab(Bike(2, null));
        shop.player_03 = Engine.Prefab(Bike(3, null));
        shop.player_04 = Engine.Prefab(Bike(4, null));
        shop.player_05 = Engine.Prefab(Bike(5, null));
        shop.player_06 = Engine.Prefab(Bike(6, null));
        Label("Price", null, 0, -150);
        Ui("button_right", null, 350, 0);
        Ui("button_left", null, -350, 0);
        shop.button_buy = Ui("button_buy", null, 0, -200);
        Label("Money", null, 300, 200).AddComponent<Money>();
        Ui("Button_WatchMovie", null, -300, 200).AddComponent<Button_WatchMovie>();
        var statistic = Ui("Statistic", null, -300, -150);
        var bars = statistic.AddComponent<Statistic>();
        bars.speed = Ui("speed", statistic);
        bars.power = Ui("power", statistic, 0, -30);
        var camera = Obj("Camera", null, 0, 2, -6);
        camera.AddComponent<Camera>();
        camera.AddComponent<Camera_Shop>();
        // A 20 by 20 floor whose top lies at y 0: its centre is at -0.5 and it is 1 high.
        Box<Collider>(Obj("Floor", null, 0, -0.5f, 0), 20, 1, 20, false);
    }

    /// <summary>
    /// Built as a template with its labels as children; win is stored on the Total label and the
    /// Loading template on the canvas script.
    /// </summary>
    static GameObject ScoreTable(string name, bool win, GameObject loading)
    {
        var table = Ui(name);
        table.AddComponent<Canvas_ScoreTable>().loading = loading;
        Label("Total", table, 0, 100).AddComponent<ScoreTable_Total>().win = win;
        Label("Record", table, 0, 60).AddComponent<ScoreTable_Record>();
        Label("Score", table, -100, 0).AddComponent<Score_Controller>();
        Label("Distance", table, 0, 0).AddComponent<Distance_Controller>();
        Label("HighSpeed", Ui("HighSpeed_Panel", table, 100, 0)).AddComponent<HighSpeed_Controller>();
        Label("Time_Left", table, 0, -60).AddComponent<Time_Left_Controller>();
        return Engine.Prefab(table);
    }

    /// <summary>
    /// A 200-long, 30-wide section whose top lies at y 0 (centre -0.5, height 1), carrying a
    /// trigger box 2 above its centre; the trigger's distance of 200 equals the section length.
    /// </summary>
    static GameObject Road(float z, GameObject[] next)
    {
        var road = Obj("Road", null, 0, -0.5f, z);
        Box<Collider>(road, 30, 1, 200, false);
        Surpass(road, 200);
        // Level relies on this being the road's first child when it patches the trigger of road_a.
        var trigger = Obj("Level_Trigger", road, 0, 2, 0);
        Box<Collider>(trigger, 30, 4, 8, true);
        var script = trigger.AddComponent<Level_Trigger>();
        script.level = next;
        script.distance = 200;
        return road;
    }

    static GameObject Vehicle(int number)
    {
        var vehicle = Obj("Vehicle_0" + number, null, 0, 1, 0);
        vehicle.tag = "vehicle";
        Box<Collider>(vehicle, 4, 2, 5, false);
        Surpass(vehicle, 30);
        var script = vehicle.AddComponent<Vehicles_Parent>();
        script.turn_light_left = Obj("turn_light_left", vehicle, -1.5f, 0, -2.5f);
        script.turn_light_right = Obj("turn_light_right", vehicle, 1.5f, 0, -2.5f);
        // Trigger boxes around the 4 by 5 car body: one centred 4 ahead, one 4.5 behind, and one 6
        // wide over the body itself.
        Box<Collider>(Obj("Detector_Front", vehicle, 0, 0, 4), 4, 2, 3, true).gameObject.AddComponent<Detector_Front>();
        Box<Collider>(Obj("Detector_Back", vehicle, 0, 0, -4.5f), 4, 2, 4, true).gameObject.AddComponent<Detector_Back>();
        Box<Collider>(Obj("Detector_Sides", vehicle), 6, 2, 5, true).gameObject.AddComponent<Detector_Sides>();
        return Engine.Prefab(vehicle);
    }

    static GameObject Vehicles(GameObject[] vehicles)
    {
        var group = Obj("Vehicles");
        var child = Obj("Vehicles_Child", group).AddComponent<Vehicles_Child>();
        child.@object = vehicles;
        // The count is kept equal to the array length; Level passes two vehicles, so object_qty is
        // 2.
        child.object_qty = vehicles.Length;
        return Engine.Prefab(group);
    }

    // A block with a Detector_Back behind it; the RoadBlock trigger before it sends rivals to a
    // free lane.
    static GameObject Block(string name, GameObject parent, float width)
    {
        // A top-level block stands at y 1 like the other obstacles; under a parent it stays at 0
        // because the parent already carries the height, as RoadBlock_Moving does at y 1.
        var block = Obj(name, parent, 0, parent == null ? 1 : 0, 0);
        Box<Collider>(block, width, 2, 1, false);
        Box<Collider>(Obj("Detector_Back", block, 0, 0, -2.5f), width, 2, 4, true).gameObject.AddComponent<Detector_Back>();
        return block;
    }

    static GameObject RoadBlock(bool deactivate)
    {
        var block = Block(deactivate ? "RoadBlock_Random" : "RoadBlock", null, 4);
        Surpass(block, 20);
        // The lane trigger sits 30 toward negative z from the block and is 6 wide, 4 high and 20
        // long.
        var lanes = Obj("RoadBlock", block, 0, 0, -30);
        Box<Collider>(lanes, 6, 4, 20, true);
        var free = lanes.AddComponent<RoadBlock>();
        free.free_lane_option_01 = 1;
        free.free_lane_option_02 = 3;
        free.free_lane_option_03 = 5;
        // Only the random variant, named RoadBlock_Random, gets Deactivate_Random; apart from the
        // name the two templates are built the same way.
        if (deactivate) block.AddComponent<Deactivate_Random>();
        return Engine.Prefab(block);
    }

    static GameObject RoadBlockMoving()
    {
        var moving = Obj("RoadBlock_Moving", null, 0, 1, 0);
        Surpass(moving, 20);
        var script = moving.AddComponent<RoadBlock_Moving>();
        // The moving block is narrower (3) than a standing one (4) and sits at its parent's
        // height; x_left and x_right go to the script as given.
        script.obj = Block("Block", moving, 3);
        script.x_left = -0.5f;
        script.x_right = 0.5f;
        return Engine.Prefab(moving);
    }

    static GameObject Speed()
    {
        var pickup = Obj("Speed", null, 0, 1, 0);
        Box<Collider>(pickup, 8, 3, 6, true);
        pickup.AddComponent<Speed>();
        Surpass(pickup, 20);
        return Engine.Prefab(pickup);
    }

    static GameObject Challenger(int number)
    {
        // Rivals use the same 0.6 height as the bike; their effect fields point at this scene's
        // Effects templates, so Effects must already have run.
        var rival = Obj("Challenger_0" + number, null, 0, 0.6f, 0);
        rival.tag = "challenger";
        Box<CharacterController>(rival, 1, 1, 2, false);
        var script = rival.AddComponent<Challengers>();
        script.effect_explode = explosion;
        script.effect_fire = fire;
        return Engine.Prefab(rival);
    }

    static void Level(int level)
    {
        // Order matters here: Effects comes before any bike or rival, both score tables come
        // before Bike so the bike can hold the restart table, and the bike exists before the
        // creators that keep it.
        Effects();
        var restart = ScoreTable("Canvas_ScoreTable_Restart", false, Loading(false, true));
        var next = ScoreTable("Canvas_ScoreTable_Next", true, Loading(true, false));
        var bike = Bike(1, restart);
        // Moves the live bike to x -10 and keeps the height it was built with.
        bike.transform.position = new Vector3(-10, 0.6f, 0);

        var camera = Obj("Main Camera", null, 0, 5, -10);
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>().fieldOfView = 50;
        camera.AddComponent<MainCamera>();
        camera.AddComponent<SmoothFollow>();

        var go = Ui("GO");
        go.AddComponent<RawImage>();
        var countdown = Obj("CountDown").AddComponent<CountDown>();
        // CountDown keeps the GO image template, then the countdown object itself becomes a
        // template held by GamePlay_Controller, so neither runs at scene start.
        countdown.go = Engine.Prefab(go);
        Obj("GamePlay_Controller").AddComponent<GamePlay_Controller>().countdown = Engine.Prefab(countdown.gameObject);

        // Two road prefabs that add each other, so no section refers to itself.
        var road_a = Engine.Prefab(Road(0, null));
        // road_a is built first with no next section, then patched below to lead to road_b once
        // road_b exists.
        var road_b = Engine.Prefab(Road(0, new[] { road_a }));
        road_a.transform.GetChild(0).GetComponent<Level_Trigger>().level = new[] { road_b };
        // The only live road at the start; it leads into road_a, so sections follow as live, a, b,
        // a, b and so on.
        Road(0, new[] { road_a });

        var vehicles = new[] { Vehicle(1), Vehicle(2) };
        // Each variable is one template; the creator's list below repeats them, so block, speed,
        // moving and random each appear twice.
        GameObject block = RoadBlock(false), random = RoadBlock(true), moving = RoadBlockMoving(), speed = Speed();
        var creator = Obj("RoadBlock_Creator", null, 0, 0, 300).AddComponent<RoadBlock_Creator>();
        creator.player = bike;
        // Twelve entries; each Vehicles call builds a separate group template, and all four groups
        // share the same two vehicle templates.
        creator.@object = new[] { block, Vehicles(vehicles), speed, Vehicles(vehicles), moving, random,
            Vehicles(vehicles), block, speed, Vehicles(vehicles), moving, random };
        // Four lane centres 5 apart, all inside the side blocks at x -12 and 12.
        creator.position_01 = -7.5f;
        creator.position_02 = -2.5f;
        creator.position_03 = 2.5f;
        creator.position_04 = 7.5f;

        // Placed 160 ahead of the origin at the bike's 0.6 height; challenger_qty equals the two
        // templates given.
        var challengers = Obj("Challenger_Creator", null, 0, 0.6f, 160).AddComponent<Challenger_Creator>();
        challengers.player = bike;
        challengers.challenger = new[] { Challenger(1), Challenger(2) };
        challengers.challenger_qty = 2;

        foreach (float x in new[] { -12f, 12f })
            Box<Collider>(Obj(x < 0 ? "SideBlock_Left" : "SideBlock_Right", null, x, 1, 0), 1, 10, 60, false).gameObject.AddComponent<SideBlock>();

        var curved = Obj("CurvedWorld");
        curved.AddComponent<VacuumShaders.CurvedWorld.CurvedWorld_Controller>();
        curved.AddComponent<CurvedWorld>();

        // The gate's z comes from the per-level table, and its trigger spans the road's full 30
        // width, so a rider in any lane passes through it.
        var checkpoint = Obj("CheckPoint", null, 0, 2, gate_distance[level]);
        Box<Collider>(checkpoint, 30, 10, 8, true);
        var gate = checkpoint.AddComponent<CheckPoint_Final>();
        gate.scoretable_next = next;
        gate.scoretable_restart = restart;
        checkpoint.AddComponent<AudioSource>().clip = new AudioClip("checkpoint");

        Music();
        Label("Distance", null, -300, 200).AddComponent<Distance_Controller>();
        Label("Distance_To_CheckPoint", null, -300, 170).AddComponent<Distance_To_CheckPoint>();
        Label("Score", null, 300, 200).AddComponent<Score_Controller>();
        Label("HighSpeed", Ui("HighSpeed_Panel", null, -800, 100)).AddComponent<HighSpeed_Controller>();
        Label("Position", null, 300, 500).AddComponent<Position_Controller>();
        // The timer gets the same restart table that the gate and the bike hold.
        Label("Timer", null, 0, 200).AddComponent<Timer_Controller>().scoretable = restart;
        Ui("Timer_Warning", null, 0, 150).AddComponent<RawImage>().gameObject.AddComponent<Timer_Warning>();
        var bar = Ui("Progress_Bar", null, 0, 300);
        bar.AddComponent<Progress_Bar>();
        // The marker's start x comes from the per-level table, and it keeps a reference to the
        // gate object.
        Ui("Progress_Bar_Player", bar, progress_start[level]).AddComponent<Progress_Bar_Player>().checkpoint = checkpoint;
        var pause = Ui("Canvas_Pause");
        pause.AddComponent<Canvas_Pause>();
        // The pause canvas is made a template before the button takes it, so it does not run at
        // scene start.
        Ui("Pause", null, 380, 200).AddComponent<Pause_GamePlay>().pause = Engine.Prefab(pause);
        Ui("Buttons").AddComponent<Buttons>();
        Ui("Buttons_Image").AddComponent<Buttons_Image>();
        // Only Level_01 gets the tutorial.
        if (level == 1) Obj("Tutorial").AddComponent<Tutorial>();
    }
}
