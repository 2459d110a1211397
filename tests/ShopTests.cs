/*
 * Exercises the bike shop through the Game harness: browsing, camera spin, buying, closing,
 * rewarded videos, restarts, the debug money flags and purchase rewards. Selection and ownership
 * sit in static Shop fields and Controller.money, while game.Saved reads the prefs file, so tests
 * check both. Restarting on game.prefs shows what the saves bring back.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests
{
    [Fact]
    public void Browsing_steps_through_the_bikes_saves_each_step_and_swaps_the_one_shown()
    {
        var game = new Game();
        // The shop starts on bike 1, so one Player model shows and the left arrow is hidden.
        Assert.Contains("scene Shop (5)", game.Shop());
        Assert.Equal(1, Game.Count("Player"));
        Assert.Null(Game.Find("Biker"));
        Assert.Null(Game.Find("button_left"));
        var speed_bar = Game.Find("Statistic").GetComponent<Statistic>().speed.transform;
        Assert.Equal(0.5f, speed_bar.localScale.x);

        // From bike 1, three Right clicks give 4, saved at each step. Two more reach 5, where the
        // right arrow disappears and the speed bar grows from 0.5 to 0.64.
        for (int i = 0; i < 3; i++) game.Do("click Player_Object_Update Right", "wait 0.1");
        Assert.Equal("4", game.Saved("player_object"));
        Assert.NotNull(Game.Find("button_right"));
        game.Do("click Player_Object_Update Right", "wait 0.1", "click Player_Object_Update Right", "wait 0.1");
        Assert.Equal(5, Shop.player_object);
        Assert.Null(Game.Find("button_right"));
        Assert.NotNull(Game.Find("button_left"));
        Assert.Equal(1, Game.Count("Player"));
        Assert.Equal(0.64f, speed_bar.localScale.x);

        // Two Left clicks reach 3 with a bar of 0.56, and three more stop at 1, so the last click
        // changes nothing and the left arrow goes.
        game.Do("click Player_Object_Update Left", "wait 0.1", "click Player_Object_Update Left", "wait 0.1");
        Assert.Equal("3", game.Saved("player_object"));
        Assert.Equal(0.56f, speed_bar.localScale.x);
        for (int i = 0; i < 3; i++) game.Do("click Player_Object_Update Left", "wait 0.1");
        Assert.Equal(1, Shop.player_object);
        Assert.Null(Game.Find("button_left"));
        Assert.Equal(0.5f, speed_bar.localScale.x);
        Assert.Equal("0", Game.Find("Money").GetComponent<Text>().text);
    }

    [Fact]
    public void The_shop_camera_spins_and_a_held_drag_sets_the_spin_until_release()
    {
        var game = new Game();
        game.Shop();
        var camera = Game.Find("Camera").GetComponent<Camera_Shop>();
        // Idle spin is about 10 degrees per second. A 1 s drag turns 95–110 degrees, and
        // rotate_speed is back to 10 after release.
        float before = camera.transform.eulerAngles.y;
        game.Do("wait 1");
        Assert.InRange(camera.transform.eulerAngles.y - before, 9.5f, 10.5f);
        before = camera.transform.eulerAngles.y;
        game.Do("touch 600 1 0.5");
        Assert.InRange(camera.transform.eulerAngles.y - before, 95, 110);
        Assert.Equal(10, camera.rotate_speed);
    }

    [Fact]
    public void Buying_a_locked_bike_takes_its_price_unlocks_and_saves_it_only_with_enough_coins()
    {
        var game = new Game();
        game.Shop();
        // Bike 3 costs 75000. With 0 coins, Buy plays only the refusal sound and leaves ownership
        // and saved money unchanged.
        game.Do("click Player_Object_Update Right", "click Player_Object_Update Right", "wait 0.1", "show");
        Assert.Equal("75000", Game.Find("Price").GetComponent<Text>().text);
        Assert.NotNull(Game.Find("button_buy"));
        string poor = game.Do("click Player_Object_Update Buy", "wait 0.1");
        Assert.Contains("sound Audio_Controller: cant", poor);
        Assert.DoesNotContain("money", poor);
        Assert.Equal(0, Shop.player_object_03);
        Assert.Equal("0", game.Saved("money"));

        game = new Game();
        // add_money_big grants 8800000, so buying bike 3 leaves 8800000 - 75000 = 8725000. That
        // sum is saved with the ownership flag, and the buy button goes.
        game.Do("set Controller add_money_big true");
        game.Shop();
        game.Do("click Player_Object_Update Right", "click Player_Object_Update Right", "wait 0.1");
        Assert.Contains("sound Audio_Controller: money", game.Do("click Player_Object_Update Buy", "wait 0.1"));
        Assert.Equal(8725000, Controller.money);
        Assert.Equal("8725000", game.Saved("money"));
        Assert.Equal("1", game.Saved("player_object_03"));
        Assert.Null(Game.Find("button_buy"));
    }

    [Fact]
    public void Closing_on_a_locked_bike_falls_back_to_bike_1_asks_for_an_ad_and_returns_to_the_menu()
    {
        var game = new Game();
        game.Shop();
        // Closing while bike 3 is locked shows an ad, returns to the menu, and saves bike 1 as the
        // choice.
        game.Do("click Player_Object_Update Right", "click Player_Object_Update Right", "wait 0.1");
        string close = game.Do("click Player_Object_Update Close", "wait 0.1");
        Assert.Contains("Ads: Show", close);
        Assert.Contains("scene MainMenu", close);
        Assert.Equal(1, Shop.player_object);
        Assert.Equal("1", game.Saved("player_object"));
    }

    [Fact]
    public void Escape_closes_the_shop_and_keeps_an_owned_choice()
    {
        var game = new Game();
        game.Shop();
        // Bike 2 needs no purchase, so escaping keeps it as the saved choice.
        game.Do("click Player_Object_Update Right", "wait 0.1");
        Assert.Contains("scene MainMenu", game.Do("key escape", "wait 0.1"));
        Assert.Equal(2, Shop.player_object);
        Assert.Equal("2", game.Saved("player_object"));
    }

    [Fact]
    public void Five_videos_pay_10000_coins_each_and_the_sixth_press_removes_the_button()
    {
        var game = new Game();
        game.Shop();
        // The first reward lands between 0.7 s and 0.8 s after the click. Five videos pay 5 ×
        // 10000 = 50000, and the sixth press pays nothing and removes the button.
        string first = game.Do("click Button_WatchMovie Watch_Movie", "wait 0.7");
        Assert.Contains("Ads: Video_Show", first);
        Assert.Equal(0, Controller.money);
        Assert.Contains("sound Audio_Controller: money", game.Do("wait 0.1"));
        Assert.Equal("10000", game.Saved("money"));
        for (int i = 0; i < 4; i++) game.Do("click Button_WatchMovie Watch_Movie", "wait 1");
        Assert.Equal(50000, Controller.money);
        string sixth = game.Do("click Button_WatchMovie Watch_Movie", "wait 1");
        Assert.DoesNotContain("money", sixth);
        Assert.Null(Game.Find("Button_WatchMovie"));
        Assert.Equal("50000", game.Saved("money"));
    }

    [Fact]
    public void Progress_comes_back_when_the_program_starts_again_on_the_same_prefs()
    {
        var game = new Game();
        game.Do("set Controller add_money_big true");
        game.Shop();
        // Buying bike 3 and leaving one level through the pause menu saves the money, the bike and
        // a tutorial count of 1.
        game.Do("click Player_Object_Update Right", "click Player_Object_Update Right", "click Player_Object_Update Buy", "key escape", "wait 0.1");
        game.Level(1);
        game.Do("touch 600 0.1", "key escape", "click Canvas_Pause(Clone) MainMenu", "wait 0.1");
        Assert.Equal("1", game.Saved("tutorial_already_shown"));

        // A new Game on the same prefs reloads all of it, and starting level 1 again reads the
        // tutorial count as 2.
        game = new Game(game.prefs);
        Assert.Contains("Money: 8725000", game.Do("wait 3", "show"));
        game.Shop();
        Assert.Equal(3, Shop.player_object);
        Assert.Equal(1, Shop.player_object_03);
        Assert.Null(Game.Find("button_buy"));
        game.Do("key escape", "wait 0.1");
        game.Level(1);
        Assert.Contains("sound Music: music_01", game.log.ToString());
        Assert.Equal(2, Game.Find("Buttons_Image").GetComponent<Buttons_Image>().tutorial_already_shown);
    }

    [Fact]
    public void The_debug_helper_wipes_the_saves_and_adds_coins_after_one_second()
    {
        string prefs = Path.GetTempFileName();
        File.WriteAllText(prefs, "money 500\nlevel 3\n");
        var game = new Game(prefs);
        // Nothing changes for 0.9 s. By 1.1 s the prefs file is empty, yet money keeps its loaded
        // 500 and gains 60000 plus 8800000, 8860500 in all.
        game.Do("set Controller resert_vars true", "set Controller add_money_small true", "set Controller add_money_big true", "wait 0.9");
        Assert.Equal(500, Controller.money);
        game.Do("wait 0.2");
        Assert.Equal("", File.ReadAllText(prefs));
        Assert.Equal(500 + 60000 + 8800000, Controller.money);
    }

    [Fact]
    public void A_purchase_reward_marks_bikes_2_to_6_owned_and_ignores_other_values()
    {
        var game = new Game();
        game.Shop();
        // Only the value 3, which lies within 2–6, marks a bike owned. The values 1 and 7 change
        // nothing, and no other ownership key is saved.
        new GameObject("reward").AddComponent<item>().bz = 3;
        new GameObject("reward").AddComponent<item>().bz = 1;
        new GameObject("reward").AddComponent<item>().bz = 7;
        game.Do("wait 0.1");
        Assert.Equal(1, Shop.player_object_03);
        Assert.Equal("1", game.Saved("player_object_03"));
        Assert.Null(game.Saved("player_object_02"));
        Assert.Equal(0, Shop.player_object_04);
    }
}
