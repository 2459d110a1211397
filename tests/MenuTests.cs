/*
 * Checks the menu side of the program end to end. Each test builds a Game, which resets the
 * program's static fields and starts it from Splash with its own prefs file. It then drives the
 * game with commands such as wait, click, key, set and show. It asserts on the text those commands
 * print, on static fields such as Controller.level and on which objects GameObject.Find still
 * sees. Log lines carry the game time as a prefix, so several checks pin when something happens,
 * not only that it happens.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void Boot_reads_the_saves_keeps_its_objects_and_loads_the_menu_after_two_seconds()
    {
        // The prefs file holds one "key number" per line, the form PlayerPrefs reads, so the game
        // boots as if money 1234 and level 3 had already been saved.
        string prefs = Path.GetTempFileName();
        File.WriteAllText(prefs, "money 1234\nlevel 3\n");
        var game = new Game(prefs);
        // The menu has to load within this 2.1 s window, and the show in between prints state
        // while the load is still pending or just done.
        Assert.Contains("scene MainMenu", game.Do("wait 1.9", "show", "wait 0.2"));
        // Everything logged before the menu line at 2.02 s must include the Splash scene, which is
        // index 0, so boot really starts there.
        Assert.Contains("scene Splash (0)", game.log.ToString().Split("2.02 scene MainMenu")[0]);
        // The line ending is stripped so that the banner line must come directly before the menu
        // load on either platform.
        Assert.Contains("Ads: Banner_Show\n2.02 scene MainMenu (6)", game.log.ToString().Replace("\r", ""));
        Assert.Contains("Money: 1234", game.Do("show"));
        Assert.Equal(3, Controller.level);
        Assert.Equal(854, Screen.width);
        Assert.Equal(480, Screen.height);
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        // These objects outlive the Splash-to-menu load. Find only sees active objects of the
        // running scenes, so a null here means the object was dropped or deactivated.
        foreach (var kept in new[] { "Controller", "Audio_Controller", "Ads", "GPGS" })
            Assert.NotNull(Game.Find(kept));
    }

    [Fact]
    public void A_fresh_install_starts_at_level_1_with_no_coins()
    {
        // With no prefs argument the game gets a fresh, empty temp file, so every saved key reads
        // as missing; the level still comes out as 1, not 0.
        var game = new Game();
        Assert.Contains("Money: 0", game.Do("wait 3", "show"));
        Assert.Equal(1, Controller.level);
    }

    [Fact]
    public void Main_menu_buttons_open_the_level_select_shop_store_and_ranking_and_escape_quits()
    {
        var game = new Game();
        game.Do("wait 3", "click Canvas_MainMenu Play");
        Assert.NotNull(Game.Find("Canvas_City(Clone)"));
        // Each button should play exactly one click sound; the two-match count below fails if
        // either plays none or an extra one.
        string more = game.Do("click Canvas_MainMenu MoreGames", "click Canvas_MainMenu Ranking");
        Assert.Contains("sound Audio_Controller: click\n", more.Replace("\r", ""));
        Assert.Contains("OpenURL market://search?q=", more);
        Assert.Contains("GPGS: Ranking", more);
        Assert.Equal(2, Regex.Matches(more, "click").Count);
        // Command answers false once escape has quit the program; the log keeps the
        // Application.Quit line as proof.
        Assert.False(Program.Command("key escape"));
        Assert.Contains("Application.Quit", game.log.ToString());

        // A second Game resets all static state, so the shop check runs from a clean boot.
        game = new Game();
        string shop = game.Do("wait 3", "click Canvas_MainMenu Shop", "wait 0.1", "show");
        Assert.Contains("click", shop);
        Assert.Contains("scene Shop (5)", shop);
    }

    [Fact]
    public void Level_select_asks_for_an_ad_unlocks_reached_levels_and_loads_the_chosen_one()
    {
        string prefs = Path.GetTempFileName();
        // Saved level 2 means levels 1 and 2 are reached: their lockers must be gone (Find gives
        // null) while those of levels 3 and 4 still show.
        File.WriteAllText(prefs, "level 2\n");
        var game = new Game(prefs);
        Assert.Contains("Ads: Show", game.Do("wait 3", "click Canvas_MainMenu Play", "wait 0.1"));
        Assert.Null(Game.Find("Locker_01"));
        Assert.Null(Game.Find("Locker_02"));
        Assert.NotNull(Game.Find("Locker_03"));
        Assert.NotNull(Game.Find("Locker_04"));

        game.Do("click Canvas_City(Clone) Back", "wait 0.1");
        Assert.Null(Game.Find("Canvas_City(Clone)"));

        // Choosing level 4 sets Controller.level at once, but the scene switch comes later: still
        // the menu 0.16 s after the click, Level_04 by 0.22 s.
        game.Do("click Canvas_MainMenu Play", "wait 0.1", "click Canvas_City(Clone) Button_04");
        Assert.Equal(4, Controller.level);
        Assert.Contains("scene MainMenu", game.Do("wait 0.16", "show"));
        Assert.Null(Game.Find("Locker_04"));
        Assert.Contains("scene Level_04 (4)", game.Do("wait 0.06"));
        // The number in brackets in each scene line matches Application.loadedLevel, here 4 for
        // Level_04 and 6 for the menu.
        Assert.Equal(4, Application.loadedLevel);

        // A Loading set to the main menu goes back to the menu, not into the level.
        game = new Game();
        // The set commands overwrite fields of the spawned Loading object before it acts, sending
        // it down its main-menu path instead of starting the level.
        game.Do("wait 3", "click Canvas_MainMenu Play", "wait 0.1", "click Canvas_City(Clone) Button_01",
            "set Loading(Clone) start false", "set Loading(Clone) mainmenu true");
        Assert.Contains("scene MainMenu (6)", game.Do("wait 3"));
        Assert.Equal(6, Application.loadedLevel);
    }

    [Fact]
    public void Interstitials_load_show_and_load_again_on_their_schedule()
    {
        var game = new Game();
        game.Do("wait 5");
        // Only the ad lines are kept, in log order; each check pins both the step and its time, so
        // the first five must run load, show, show, load, load at 0.12, 2.24, 3.12, 3.24 and 4.12
        // s.
        string[] boot = game.log.ToString().Split('\n').Where(l => l.Contains("ChartboostAd")).ToArray();
        Assert.StartsWith("0.12 ChartboostAd: LoadInterstitialAd", boot[0]);
        Assert.StartsWith("2.24 ChartboostAd: ShowInterstitialAd", boot[1]);
        Assert.StartsWith("3.12 ChartboostAd: ShowInterstitialAd", boot[2]);
        Assert.StartsWith("3.24 ChartboostAd: LoadInterstitialAd", boot[3]);
        Assert.StartsWith("4.12 ChartboostAd: LoadInterstitialAd", boot[4]);
    }

    [Fact]
    public void Ui_sounds_play_on_request_in_every_scene()
    {
        var game = new Game();
        // Button Audio_Click must log the sound "click", and likewise money and cant: the clip
        // name is the button suffix in lower case.
        foreach (var sound in new[] { "Click", "Money", "Cant" })
            Assert.Contains("sound Audio_Controller: " + sound.ToLower(), game.Do("click Audio_Controller Audio_" + sound));
        // After a level has loaded, the kept Audio_Controller must still answer, showing it
        // survived the scene change.
        game.Level(1);
        Assert.Equal(1, Application.loadedLevel);
        Assert.Contains("sound Audio_Controller: cant", game.Do("click Audio_Controller Audio_Cant"));
    }
}
