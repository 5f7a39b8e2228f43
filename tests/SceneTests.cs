/*
 * xUnit tests of moving between scenes: the store after game over, back to the menu, key U
 * reloading GamePlay, the Loading scene and interstitial ads, plus how unknown commands are
 * reported. Scene changes are read from Engine.LoadedScene, and device and ad effects from the
 * console text the Play base class captures.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class SceneTests : Play
{
    [Fact]
    public void Store_after_game_over_runs_again_the_menu_is_index_0_and_key_U_reloads_the_level()
    {
        GamePlay();
        // Loading the store from game over must put Time.timeScale back to 1.
        Do("click Game_Manager GameOverFunc", "click Game_Over_Panel Load_Store", "wait 0.1");
        Assert.Equal("Store", Engine.LoadedScene);
        Assert.Equal(1, Time.timeScale);

        Do("click Store Load_Main_Menu");
        Assert.Equal(0, Application.loadedLevel);

        GamePlay();
        GameObject before = Find("Controls");
        Do("key U", "wait 0.1");
        Assert.Equal("GamePlay", Engine.LoadedScene);
        // The old Controls object is destroyed by the reload, and a new, active one replaces it.
        Assert.False((bool)before);
        Assert.True(Find("Controls").activeSelf);
    }

    [Fact]
    public void Loading_holds_GamePlay_back_for_12_seconds_and_shows_the_indicator()
    {
        // Still in Loading at 11.9 s, GamePlay by 12.1 s.
        Do("load Loading", "wait 11.9");
        Assert.Equal("Loading", Engine.LoadedScene);
        Assert.Contains("activity indicator shows", Output.ToString());
        Do("wait 0.2");
        Assert.Equal("GamePlay", Engine.LoadedScene);
    }

    [Fact]
    public void An_interstitial_loads_after_half_a_second_shows_on_GamePlay_and_is_replaced()
    {
        // The interstitial is null at 0.4 s and loaded by 0.6 s; loading GamePlay shows it and a
        // new loaded one replaces it, while Ad_Object outlives scene loads.
        GameObject ads = Find("Ad_Object");
        Do("wait 0.4");
        Assert.Null(Admob.interstitial);
        Do("wait 0.2");
        InterstitialAd first = Admob.interstitial;
        Assert.True(first.IsLoaded());

        Do("load GamePlay");
        Assert.Contains("interstitial " + Admob.admobIdS + " shows", Output.ToString());
        Assert.False(first.IsLoaded());
        Assert.NotSame(first, Admob.interstitial);
        Assert.True(Admob.interstitial.IsLoaded());

        Do("load MainMenu", "wait 1");
        Assert.Same(ads, Find("Ad_Object"));
    }

    [Fact]
    public void The_start_reports_an_unknown_command_or_object_and_goes_on()
    {
        // Two of the three commands are bad, giving two Error: lines, and the third still loads
        // the store.
        Do("fly", "click Nobody Buy", "load Store");
        Assert.Equal(2, Output.ToString().Split("Error:").Length - 1);
        Assert.Equal("Store", Engine.LoadedScene);
    }
}
