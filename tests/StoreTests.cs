/*
 * xUnit tests of the store scene: browsing guns, buying with saved money, selecting the gun used
 * in the level and the turning display gun. Purchases are read back through Gun_Selection.IsBought
 * and PlayerPrefs, and loading the store again shows whether they were kept.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StoreTests : Play
{
    /// <summary>
    /// Only the gun at index gun of the three must be shown, with cost as the cost text.
    /// </summary>
    static void AssertOnlyGunShown(int gun, string cost)
    {
        for (int i = 0; i < 3; i++)
            Assert.Equal(i == gun, Shown("Gun_" + i));
        Assert.Equal(cost, Get<Text>("Cost_Text").text);
    }

    [Fact]
    public void Browsing_shows_one_gun_and_its_cost_and_wraps_at_both_ends()
    {
        // Guns 0 to 2 cost 0, 500 and 1500; Next_Gun past gun 2 wraps to 0, and Previous_Gun from
        // gun 0 wraps to 2.
        Do("load Store", "wait 0.1", "click Store Next_Gun");
        AssertOnlyGunShown(1, "Cost : $500");
        Do("click Store Next_Gun", "click Store Next_Gun");
        AssertOnlyGunShown(0, "Cost : $0");
        Do("click Store Previous_Gun");
        AssertOnlyGunShown(2, "Cost : $1500");
    }

    [Fact]
    public void Buying_needs_enough_money_and_is_remembered_when_the_store_loads_again()
    {
        // 1000 buys gun 1 at 500, leaving 500, saved with baught_1 set to 1, and the Select button
        // replaces Buy.
        Do("pref Player_Money 1000", "load Store", "wait 0.1", "click Store Next_Gun", "click Store Buy");
        Gun_Selection store = Get<Gun_Selection>("Store");
        Assert.True(store.IsBought[1]);
        Assert.Equal("Money : $500", Get<Text>("Money_Text").text);
        Assert.Equal(500, PlayerPrefs.GetInt("Player_Money", 0));
        Assert.Equal(1, PlayerPrefs.GetInt("baught_1", 0));
        Assert.True(Shown("Select_Button"));
        Assert.False(Shown("Buy_Button"));

        // The 500 left is short of gun 2's 1500, so the money, the flags and the Buy button stay
        // as they were.
        Do("click Store Next_Gun", "click Store Buy");
        Assert.False(store.IsBought[2]);
        Assert.Equal(500, store.Player_Money);
        Assert.True(Shown("Buy_Button"));
        Assert.False(Shown("Select_Button"));

        // Buying gun 2 with exactly 1500 leaves 0, and after another load all three guns read as
        // bought.
        Do("pref Player_Money 1500", "load Store", "wait 0.1", "click Store Previous_Gun", "click Store Buy");
        Do("load Store", "wait 0.1");
        Assert.Equal(new[] { true, true, true }, Get<Gun_Selection>("Store").IsBought);
        Assert.Equal(0, PlayerPrefs.GetInt("Player_Money", -1));
    }

    [Fact]
    public void The_selected_gun_is_the_one_used_in_the_level_and_gun_2_is_the_sniper()
    {
        // Selecting gun 2 saves Weapon_Type 2; in the level only Level_Gun_2 shows and aiming uses
        // the sniper.
        Do("pref Player_Money 1500", "load Store", "wait 0.1", "click Store Previous_Gun", "click Store Buy", "click Store Select_Gun");
        Assert.Equal(2, PlayerPrefs.GetInt("Weapon_Type", 0));
        Assert.True(Shown("Using_Button"));
        Assert.False(Shown("Select_Button"));

        GamePlay();
        Assert.Equal(new[] { false, false, true }, new[] { Shown("Level_Gun_0"), Shown("Level_Gun_1"), Shown("Level_Gun_2") });
        Assert.True(Get<Aim_Control>("Aim").IsSniper);
    }

    [Fact]
    public void Gun_Rotate_turns_the_store_gun_at_its_speed()
    {
        Do("load Store", "wait 1");
        // About a second into the store, Gun_0 is expected at yaw 310.
        Assert.Equal(310f, Find("Gun_0").transform.eulerAngles.y, 3);
    }
}
