/*
 * Plays races through to their end. Each test starts a level from the menu with Game.Level, then
 * drives the player with touch and wait commands. It checks rivals and place, the timer and its
 * warning, the finish tables with their pay and saved keys, and pause. Many checks sit inside time
 * windows, a wait before and a wait after a change, so moving a delay in the game breaks them.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RaceEndTests
{
    /// <summary>
    /// Finds the object and reads its label; a missing object or one without a Text fails with a
    /// null reference rather than a clean assertion.
    /// </summary>
    static string Text(string name) { return Game.Find(name).GetComponent<Text>().text; }

    static float Player_z() { return Game.Find("Player").transform.position.z; }

    /// <summary>
    /// Scans Engine.live rather than using GameObject.Find, so rivals are collected by component
    /// whatever their names, inactive ones included.
    /// </summary>
    static Challengers[] Rivals() { return Engine.live.Select(g => g.GetComponent<Challengers>()).Where(c => c != null).ToArray(); }

    [Fact]
    public void Rivals_come_ahead_in_the_lanes_at_most_four_at_a_time_and_passing_one_raises_the_place()
    {
        var game = new Game();
        game.Level(1);
        game.Do("wait 3");
        // Three seconds after the start no rival has spawned yet, and the player begins in 12th
        // place.
        Assert.Empty(Rivals());
        Assert.Equal("12th", Text("Position"));
        // Spawned rivals must sit exactly on one of these five lane x values, since Contains
        // compares floats for equality.
        float[] lanes = { -9.94f, -4.83f, 0, 5.03f, 9.78f };
        var seen = new System.Collections.Generic.HashSet<Challengers>();
        int most_ahead = 0;
        game.Until("touch 600 0.2", () =>
        {
            // Filtering with seen.Add checks each rival only on the first pass it appears, because
            // HashSet.Add is true only for a new item.
            foreach (var rival in Rivals().Where(seen.Add))
            {
                Assert.Contains(rival.transform.position.x, lanes);
                // Every rival must appear 120 to 175 units ahead of the player along z.
                Assert.InRange(rival.transform.position.z - Player_z(), 120, 175);
            }
            most_ahead = System.Math.Max(most_ahead, Challenger_Creator.challengers_on_level);
            return Text("Position") == "11th";
        }, 100);
        Assert.Equal("11th", Text("Position"));
        // After the first pass, up to 300 more touches must bring the total of created rivals to
        // 11. Meanwhile no more than four may be on the level at any time.
        Assert.True(game.Until("touch 600 0.2", () => Challenger_Creator.challengers_created == 11, 300));
        Assert.InRange(most_ahead, 1, 4);
        Assert.DoesNotContain("NullReferenceException", game.log.ToString());
        Assert.Contains("Challenger Crashed", game.log.ToString());
        // A crashed rival must carry a Fire clone as its child and stand still at speed 0.
        var crashed = Rivals().First(r => r.crashed);
        Assert.Contains(Engine.live, g => g.name == "Fire(Clone)" && g.transform.parent == crashed.transform);
        Assert.Equal(0, crashed.speed);

        var rival_name = Rivals().First(r => !r.crashed).name;
        // The Turbo message is sent through a rival still running. It must still be on 3.9 s later
        // and off by 4.1 s, with turbo_speed between 1.2 and 1.4 while it lasts.
        game.Do("click " + rival_name + " Turbo", "wait 3.9");
        Assert.True(Challengers.turbo);
        Assert.InRange(Rivals().First(r => !r.crashed).turbo_speed, 1.2f, 1.4f);
        game.Do("wait 0.2");
        Assert.False(Challengers.turbo);
    }

    [Fact]
    public void The_timer_runs_only_during_play_warns_below_10_and_ends_the_race_once()
    {
        var game = new Game();
        game.Level(1);
        // Five seconds into the level without a touch, the clock still reads 120: it only counts
        // once play begins.
        game.Do("wait 5");
        Assert.Equal("120", Text("Timer"));
        // The 0.1 s touch starts play, and 100 s later the timer shows 20.
        game.Do("touch 400 0.1", "wait 100");
        Assert.Equal("20", Text("Timer"));
        Assert.Equal(348, Game.Find("Position").transform.localPosition.y);
        Assert.Equal(208, Game.Find("Progress_Bar").transform.localPosition.y);
        Assert.Matches("^[0-9]+m$", Text("Distance_To_CheckPoint"));
        var warning = Game.Find("Timer_Warning").GetComponent<RawImage>();
        // At 9 s further, about 10.9 s remain, so the warning is still off; 1.2 s later it is
        // under 10 and must blink.
        game.Do("wait 9");
        Assert.False(warning.enabled);
        game.Do("wait 1.2");
        bool[] blinks = Enumerable.Range(0, 6).Select(i => { game.Do("wait 0.3"); return warning.enabled; }).ToArray();
        // Each of the six samples, 0.3 s apart, must differ from the one before, so the image
        // toggles on every step.
        Assert.All(blinks.Zip(blinks.Skip(1)), pair => Assert.NotEqual(pair.First, pair.Second));
        Assert.True(Controller.can_play);
        // Play has run 112.1 s here, 0.1 + 100 + 9 + 1.2 + 1.8, so about 7.9 s remain. The next
        // 8.5 s cross 120 s and must end play.
        game.Do("wait 8.5");
        Assert.False(Controller.can_play);
        Assert.True(Timer_Controller.timesup);
        game.Do("wait 3");
        // Three seconds after time is up, exactly one restart table exists, which shows the race
        // ended only once.
        Assert.Equal(1, Game.Count("Canvas_ScoreTable_Restart(Clone)"));
        Assert.Equal("0", Text("Timer"));
    }

    [Fact]
    public void Finishing_first_shows_the_next_table_pays_the_total_and_moves_to_the_next_level()
    {
        string prefs = Path.GetTempFileName();
        // Level 4 with 100 money saved and no record, so this race's total must become the record.
        File.WriteAllText(prefs, "level 4\nmoney 100\n");
        var game = new Game(prefs);
        game.Level(4);
        game.Do("wait 2");
        var marker = Game.Find("Progress_Bar_Player").transform;
        float start = marker.localPosition.x;
        game.Do("touch 600 20");
        // The progress marker must have moved by the player's z divided by 200, give or take one
        // unit.
        Assert.InRange(marker.localPosition.x - start, Player_z() / 200 - 1, Player_z() / 200 + 1);
        // Up to 1000 touches of 0.1 s each, about 100 s of play, to reach the final checkpoint.
        Assert.True(game.Until("touch 600 0.1", () => CheckPoint_Final.finished, 1000));
        Assert.Contains("sound CheckPoint: checkpoint", game.log.ToString());
        Assert.InRange(Game.Find("CheckPoint(Clone)").transform.position.z - Player_z(), -60, 200);
        Assert.Equal("1st", Text("Position"));
        float speed = global::Player.speed;
        float rival = Rivals().Max(r => r.speed);
        // The finish slows both the player and the fastest rival. The table is not up after 0.9 s
        // but appears between 0.9 and 1.1 s.
        game.Do("wait 0.9");
        Assert.Null(Game.Find("Canvas_ScoreTable_Next(Clone)"));
        Assert.True(global::Player.speed < speed && Rivals().Max(r => r.speed) < rival);
        // The total is taken before the table shows. It is score plus distance plus high speed,
        // truncated to int, and must match what the table pays.
        int total = (int)(Score_Controller.score + Distance_Controller.distance + HighSpeed_Controller.highspeed);
        float time_left = Timer_Controller.time;
        game.Do("wait 0.2");
        Assert.Equal(1, Game.Count("Canvas_ScoreTable_Next(Clone)"));
        game.Do("wait 5");
        Assert.InRange(global::Player.speed, 0, 0.01f);
        Assert.Equal("+" + total, Text("Total"));
        Assert.Equal("BEST: " + total, Text("Record"));
        // Time left is shown multiplied by 100 with no decimals, for example 12.345 s gives 1235.
        Assert.Equal((time_left * 100).ToString("f0"), Text("Time_Left"));
        Assert.Equal(100 + total, Controller.money);
        Assert.Equal((100 + total).ToString(), game.Saved("money"));
        Assert.Equal(total.ToString(), game.Saved("record"));
        // After level 4 the next level is 1, both in memory and in the saved file.
        Assert.Equal(1, Controller.level);
        Assert.Equal("1", game.Saved("level"));
        Assert.Contains("scene Level_01 (1)", game.Do("click Canvas_ScoreTable_Next(Clone) Next", "wait 0.3"));
    }

    [Fact]
    public void Finishing_behind_rivals_shows_the_restart_table_whose_main_menu_brings_the_banner_back()
    {
        var game = new Game();
        game.Level(1);
        game.Do("touch 600 2");
        // Touching for only 2 s, then one-second waits, up to 115 of them, lets rivals pass, so
        // the player finishes behind them.
        Assert.True(game.Until("wait 1", () => CheckPoint_Final.finished, 115));
        Assert.True(Position_Controller.position > 1);
        // With a place above 1, the restart table appears within 1.1 s and no next table does. The
        // level is not advanced.
        game.Do("wait 1.1");
        Assert.Equal(1, Game.Count("Canvas_ScoreTable_Restart(Clone)"));
        Assert.Null(Game.Find("Canvas_ScoreTable_Next(Clone)"));
        Assert.Equal(1, Controller.level);
        string menu = game.Do("click Canvas_ScoreTable_Restart(Clone) MainMenu", "wait 0.1");
        Assert.Contains("Ads: Banner_Show", menu);
        Assert.Contains("scene MainMenu", menu);
    }

    [Fact]
    public void The_restart_table_shares_reaches_the_leaderboard_and_restarts_the_level_after_an_ad()
    {
        string prefs = Path.GetTempFileName();
        // The stored record of 99999 is higher than any crash result, so the table must keep
        // showing it.
        File.WriteAllText(prefs, "record 99999\nlevel 2\n");
        // Seed 3 makes the traffic repeat, so Game.Crash can count on hitting a car in level 2.
        var game = new Game(prefs, seed: 3);
        game.Crash();
        game.Do("wait 1.5");
        Assert.Equal("BEST: 99999", Text("Record"));
        Assert.Equal(2, Controller.level);
        string said = game.Do("click Canvas_ScoreTable_Restart(Clone) Share", "click Canvas_ScoreTable_Restart(Clone) Ranking",
            "click Canvas_ScoreTable_Restart(Clone) Leaderboard", "click Canvas_ScoreTable_Restart(Clone) Restart", "wait 0.5");
        Assert.Contains(" share\n", said.Replace("\r", ""));
        // Ranking and Leaderboard must each open the leaderboard once, two calls in all.
        Assert.Equal(2, said.Split("GPGS: ShowLeaderBoard").Length - 1);
        Assert.Contains("Ads: Show", said);
        // The restart shows an ad first. No scene loads within 2.3 s of the click, but Level_02
        // has loaded by 2.5 s.
        Assert.DoesNotContain("scene", game.Do("wait 1.8"));
        Assert.Contains("scene Level_02 (2)", game.Do("wait 0.2"));
    }

    [Fact]
    public void Escape_pauses_play_and_time_once_and_the_pause_canvas_resumes_or_leaves()
    {
        var game = new Game();
        game.Level(2);
        // Two escapes and the Pause button all ask to pause, yet only one pause canvas may exist
        // and time must stand at scale 0.
        game.Do("wait 3", "key escape", "key escape", "click Pause Pause");
        Assert.Equal(0, Time.timeScale);
        Assert.False(Controller.can_play);
        Assert.Equal(1, Game.Count("Canvas_Pause(Clone)"));
        string timer = Text("Timer");
        game.Do("wait 2");
        // While paused, 2 s of waiting must leave the timer text unchanged.
        Assert.Equal(timer, Text("Timer"));
        // Play resumes: within 1.5 s play is allowed again, time runs at scale 1 and the timer
        // moves on.
        game.Do("click Canvas_Pause(Clone) Play", "wait 1.5");
        Assert.True(Controller.can_play);
        Assert.Equal(1, Time.timeScale);
        Assert.NotEqual(timer, Text("Timer"));
        game.Do("key escape");
        // Leaving through the pause canvas must restore the time scale and clear the paused flag,
        // or the menu would stay frozen.
        Assert.Contains("scene MainMenu", game.Do("click Canvas_Pause(Clone) MainMenu", "wait 0.1"));
        Assert.Equal(1, Time.timeScale);
        Assert.False(Controller.paused);
    }
}
