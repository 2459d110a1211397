/*
 * Plays the race scene through the Game harness with scripted waits, touches, tilts and clicks. It
 * checks the countdown, tutorial, riding, boost effects, road streaming, scoring and crashing
 * against static fields such as Controller.can_play and Player.speed. Do returns the text the
 * tests search for sound and ad entries, while game.log keeps the whole run.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using VacuumShaders.CurvedWorld;
using Xunit;

public class RaceTests
{
    /// <summary>
    /// Because this helper is named Player, it hides the Player type inside the class, so speed is
    /// read through global::Player.
    /// </summary>
    static Transform Player() { return Game.Find("Player").transform; }

    [Fact]
    public void Level_2_starts_play_after_the_countdown_and_level_1_on_the_first_touch()
    {
        var game = new Game();
        game.Level(2);
        Assert.Contains("sound Music: music_01", game.log.ToString());
        // Level 2 counts down: at 1.2 s the GO object shows and play is locked, and by 2.0 s play
        // is open and the object is gone.
        game.Do("wait 1.2");
        Assert.NotNull(Game.Find("GO(Clone)"));
        Assert.False(Controller.can_play);
        game.Do("wait 0.8");
        Assert.True(Controller.can_play);
        Assert.Null(Game.Find("GO(Clone)"));

        // Level 1 waits for the tutorial instead of a timer, so play stays locked after 3 s until
        // a touch, which also hides the banner ad.
        game = new Game();
        game.Level(1);
        game.Do("wait 3");
        Assert.False(Controller.can_play);
        Assert.NotNull(Game.Find("Buttons_Image"));
        Assert.Contains("Ads: Banner_Hide", game.Do("touch 600 0.1"));
        Assert.True(Controller.can_play);
        Assert.Null(Game.Find("Buttons_Image"));
        Assert.Null(Game.Find("Tutorial"));
    }

    [Fact]
    public void The_third_race_has_no_controls_hint_and_the_saved_track_plays()
    {
        string prefs = Path.GetTempFileName();
        // Prefs are key-value lines: a tutorial count of 2 drops the controls hint, and sound 3
        // selects music_03.
        File.WriteAllText(prefs, "tutorial_already_shown 2\nsound 3\n");
        var game = new Game(prefs);
        game.Level(2);
        Assert.Null(Game.Find("Buttons_Image"));
        Assert.Contains("sound Music: music_03", game.log.ToString());
    }

    [Fact]
    public void Riding_boosts_brakes_and_steers_by_drag_or_tilt()
    {
        var game = new Game();
        game.Level(2);
        var dust = Game.Find("Dust").GetComponent<ParticleSystem>();
        var wheel = Game.Find("wheel").transform;
        // This touch ends before the countdown does, so speed, dust and wheel must stay untouched.
        game.Do("touch 600 1", "wait 0.5");
        Assert.Equal(0, global::Player.speed);
        Assert.False(dust.isPlaying);
        Assert.Equal(Quaternion.identity, wheel.localRotation);

        // Holding x=600 for 3 s reaches 100–105, and a 1 s touch at x=200 then brakes to 17.2–20.
        game.Do("wait 1", "touch 600 3");
        Assert.InRange(global::Player.speed, 100, 105);
        Assert.True(dust.isPlaying);
        Assert.True(Game.Find("leg_model").GetComponent<Animation>().isPlaying);
        Assert.NotEqual(Quaternion.identity, wheel.localRotation);
        Assert.InRange(Game.Find("Player_Sound").GetComponent<AudioSource>().pitch, 1.3f, 1.5f);
        Assert.InRange(float.Parse(Game.Find("Distance").GetComponent<Text>().text), 20, 40);

        Assert.Contains("sound Player: brake", game.Do("touch 200 1"));
        Assert.InRange(global::Player.speed, 17.2f, 20);

        float x = Player().position.x;
        // The drag moves the player 2 to 20 units right; with mouse steering off, a 0.5 tilt for 1
        // s moves it 3 to 10.
        game.Do("touch 400 1 0.5");
        Assert.InRange(Player().position.x - x, 2, 20);
        x = Player().position.x;
        game.Do("set Player mouse false", "tilt 0.5", "wait 1");
        Assert.InRange(Player().position.x - x, 3, 10);
    }

    [Fact]
    public void Boosting_widens_the_view_slides_in_the_panel_counts_points_and_puffs_nitro()
    {
        var game = new Game();
        game.Level(2);
        // After the countdown the 2 s touch is a full boost: the view widens to 61–62.2, the panel
        // sits between -342 and -326, and HighSpeed shows 40.
        game.Do("wait 2", "touch 600 2");
        var camera = Camera.main;
        Assert.InRange(camera.fieldOfView, 61, 62.2f);
        Assert.InRange(Game.Find("HighSpeed_Panel").transform.localPosition.x, -342, -326);
        Assert.Equal("40", Game.Find("HighSpeed").GetComponent<Text>().text);
        Assert.True(Game.Count("Nitro(Clone)") > 0);
        Assert.True(camera.transform.position.z < Player().position.z - 5);
        Assert.True(camera.transform.position.y > Player().position.y + 2);

        // One second after release the nitro puffs are gone, the view is back to 50–53, and the
        // panel has slid left past -326.
        game.Do("wait 1");
        Assert.Equal(0, Game.Count("Nitro(Clone)"));
        Assert.InRange(camera.fieldOfView, 50, 53);
        Assert.True(Game.Find("HighSpeed_Panel").transform.localPosition.x < -326);
    }

    [Fact]
    public void Road_sections_and_traffic_come_ahead_move_turn_and_go_behind()
    {
        var game = new Game();
        game.Level(1);
        // Without a touch, level 1 never starts: no vehicle or road block exists and the curve
        // direction holds.
        game.Do("wait 5");
        Assert.DoesNotContain(Engine.live, g => g.GetComponent<Vehicles_Parent>() != null || g.name.StartsWith("RoadBlock("));
        var first_road = Game.Find("level");
        var bend = Game.Find("CurvedWorld").GetComponent<CurvedWorld_Controller>();
        int direction = Game.Find("CurvedWorld").GetComponent<CurvedWorld>().direction;
        float bent = bend._V_CW_Bend_X + bend._V_CW_Bend_Y;
        game.Do("wait 3");
        Assert.Equal(direction, Game.Find("CurvedWorld").GetComponent<CurvedWorld>().direction);

        bool turned = false, blinked = false;
        // Repeats 0.1 s touches, up to 300 times, until a vehicle has turned off position_01 and a
        // turn light has lit.
        game.Until("touch 600 0.1", () =>
        {
            foreach (var v in Engine.live.Select(g => g.GetComponent<Vehicles_Parent>()).Where(v => v != null))
            {
                turned |= v.turn != 0 && v.transform.position.x != Game.Find("RoadBlock_Creator").GetComponent<RoadBlock_Creator>().position_01;
                blinked |= v.turn_light_left.activeSelf || v.turn_light_right.activeSelf;
            }
            return turned && blinked;
        }, 300);
        Assert.True(turned && blinked);
        // By then the first road section is gone, two or more exist, a Destroy_After_Surpass
        // object is over 100 units ahead, and the bend has changed.
        Assert.True(first_road == null);
        Assert.True(Engine.live.Count(g => g.name == "level") >= 2);
        Assert.Contains(Engine.live, g => g.GetComponent<Destroy_After_Surpass>() != null && g.transform.position.z > Player().position.z + 100);
        Assert.NotEqual(bent, bend._V_CW_Bend_X + bend._V_CW_Bend_Y);

        var vehicle = Engine.live.First(g => g.GetComponent<Vehicles_Parent>() != null).transform;
        float z = vehicle.position.z;
        game.Do("wait 0.1");
        Assert.True(vehicle.position.z > z);
    }

    [Fact]
    public void Passing_beside_a_vehicle_scores_100_during_play_and_a_pickup_sends_turbo()
    {
        var game = new Game();
        game.Level(1);
        // Clicking before the first touch scores nothing; a pass during play scores exactly 100.
        game.Do("click Player Score_Small");
        Assert.Equal(0, Score_Controller.score);
        Assert.True(game.Until("touch 600 0.5", () => Score_Controller.score > 0, 60));
        Assert.Equal(100, Score_Controller.score);
        // The effect may already be destroyed, so the log and the live object names are searched
        // together.
        Assert.Contains("Effect_Score_Small(Clone)", game.log.ToString() + string.Join(",", Engine.live.Select(g => g.name)));
        Assert.True(game.Until("touch 600 0.5", () => game.log.ToString().Contains("sound Player: turbo"), 60));
    }

    [Fact]
    public void Riding_into_a_vehicles_back_crashes_once_and_shows_the_restart_table()
    {
        var game = new Game(seed: 3);
        Assert.True(game.Crash());
        Assert.False(Controller.can_play);
        Assert.Equal(0, global::Player.speed);
        Assert.Contains("sound Audio_Crash(Clone): crash", game.log.ToString());
        Assert.NotNull(Game.Find("Cracked_Screen(Clone)"));
        Assert.InRange(Vector3.Distance(Game.Find("Explosion(Clone)").transform.position, Player().position), 0, 1);
        // The camera point is detached and pulled forward: over 20 units by 1.1 s and 38–41 units
        // by 4.1 s, when exactly one restart table exists.
        var camera_point = Game.Find("camera_point").transform;
        Assert.Null(camera_point.parent);
        float z = camera_point.position.z;

        game.Do("wait 0.9");
        Assert.Null(Game.Find("Canvas_ScoreTable_Restart(Clone)"));
        game.Do("wait 0.2");
        Assert.True(camera_point.position.z > z + 20);
        game.Do("wait 3");
        Assert.Equal(1, Game.Count("Canvas_ScoreTable_Restart(Clone)"));
        Assert.InRange(camera_point.position.z - z, 38, 41);
    }
}
