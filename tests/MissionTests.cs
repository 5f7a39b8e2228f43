/*
 * xUnit tests of the mission rules in the GamePlay scene: money, the briefing, the level
 * countdown, race waypoints, shooting target cars and civilians, running civilians over, parking
 * and objects switched shortly after start. AssertCompleted checks the signs of a finished level
 * together: the completion panel, the money text, the saved level in Preferences.Instance and
 * Time.timeScale. Prefs set with "pref" before GamePlay() choose what runs, as level 2 gets a
 * countdown where level 1 gets the race timer.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MissionTests : Play
{
    static string Text(string name) => Get<Text>(name).text;

    /// <summary>
    /// money is the amount shown; with completed false the level must still be 1 and time must
    /// still run, so a reward can be checked as not yet paid.
    /// </summary>
    static void AssertCompleted(int money, bool completed = true)
    {
        Assert.Equal(completed, Shown("Level_Complete_Panel"));
        Assert.Equal("Money : " + money, Text("Money"));
        Assert.Equal(completed ? 2 : 1, Preferences.Instance.Level);
        Assert.Equal(completed ? 0 : 1, Time.timeScale);
    }

    [Fact]
    public void Money_shows_and_saves_and_the_briefing_shows_the_current_levels_mission()
    {
        // Money read from prefs as 120 becomes 150 after Increase_Money 30, both on screen and in
        // PlayerPrefs.
        GamePlay("pref Player_Money 120");
        Assert.Equal("Money : 120", Text("Money"));
        Do("click Money Increase_Money 30");
        Assert.Equal("Money : 150", Text("Money"));
        Assert.Equal(150, PlayerPrefs.GetInt("Player_Money", 0));
        string[] missions = Get<MissionUI>("Mission_UI").missions;
        Assert.Equal(missions[0], Text("Mission_Text"));
        Do("click Mission_UI btnCloseBriefing");
        Assert.False(Shown("Mission_Panel"));
        Do("click Mission_UI btnOpenBriefing");
        Assert.True(Shown("Mission_Panel"));

        // After completing level 1 and reloading with key U, the briefing shows the second
        // mission.
        Do("click Game_Manager levelComplete", "key U", "wait 0.1");
        Assert.Equal(missions[1], Text("Mission_Text"));
    }

    [Fact]
    public void The_countdown_shows_minutes_and_seconds_and_ends_the_game_once_at_zero()
    {
        GamePlay("pref Level 2");
        // 0.25 s into level 2 the timer reads 01 : 59 and 114 s later 00 : 05; 6 s more pass zero,
        // which shows game over, stops time, disables the timer and hides the race.
        Assert.Equal("Time Remaining [ 01 : 59 ]", Text("Timer"));
        Do("wait 114");
        Assert.Equal("Time Remaining [ 00 : 05 ]", Text("Timer"));
        Assert.False(Shown("Game_Over_Panel"));
        Do("wait 6");
        Assert.True(Shown("Game_Over_Panel"));
        Assert.Equal(0, Time.timeScale);
        Assert.False(Get<Timer_Script>("Timer").enabled);
        Assert.False(Shown("Race"));
    }

    [Fact]
    public void Race_waypoints_count_in_order_for_the_car_and_the_last_pays_and_completes_a_second_later()
    {
        GamePlay();
        Drive();
        Calculate_Result race = Get<Calculate_Result>("Race");
        // Waypoints count only in order and only for Player_Car, so Waypoint_2 first and a scene
        // car at Waypoint_1 leave Next_WayPoint at 1 and both waypoints shown.
        Do("enter Waypoint_2 Player_Car", "enter Waypoint_1 Scene_Car_2");
        Assert.Equal(1, race.Next_WayPoint);
        Assert.True(Shown("Waypoint_1") && Shown("Waypoint_2"));
        // Passing waypoints 1 to 3 in order hides Waypoint_3; the 500 reward and completion come
        // between 0.9 and 1.1 s later.
        Do("enter Waypoint_1 Player_Car", "enter Waypoint_2 Player_Car", "enter Waypoint_3 Player_Car", "wait 0.9");
        Assert.False(Shown("Waypoint_3"));
        AssertCompleted(0, false);
        Do("wait 0.2");
        AssertCompleted(500);
        Assert.False(Shown("Race_Timer"));
    }

    [Fact]
    public void Running_out_of_race_time_is_game_over()
    {
        GamePlay();
        // Level 1 shows no level timer; the race is still on 119.25 s into the level and over by
        // 120.25 s, which disables Calculate_Result.
        Assert.False(Shown("Timer"));
        Do("wait 119");
        Assert.False(Shown("Game_Over_Panel"));
        Do("wait 1");
        Assert.True(Shown("Game_Over_Panel"));
        Assert.False(Get<Calculate_Result>("Race").enabled);
    }

    [Fact]
    public void Shot_cars_burn_explode_and_go_and_the_last_one_pays_three_seconds_later()
    {
        GamePlay();
        Car_Health car = Get<Car_Health>("Target_Car_1");
        // One shot leaves Health at 50 and the bar's x scale at 0.5, and no Bullet object is left
        // behind.
        Do("shoot Target_Car_1");
        Assert.Equal(50, car.Health);
        Assert.Equal(0.5f, car.Health_Bar.localScale.x);
        Assert.DoesNotContain(Engine.Objects, g => g.name == "Bullet");
        // While the car's health object is hidden, a shot does no damage.
        Find("Target_Car_1_Health").SetActive(false);
        Do("shoot Target_Car_1");
        Assert.Equal(50, car.Health);
        Find("Target_Car_1_Health").SetActive(true);

        // The second damaging shot sets the car burning and the counter to 1; only the next shot
        // starts its sound, without counting it again.
        Do("shoot Target_Car_1", "wait 0.75");
        Assert.True(Shown("Target_Car_1_Flames"));
        Assert.False(Get<AudioSource>("Target_Car_1").isPlaying);
        Assert.Equal("Cars to destroy : 1", Text("Car_Destruction"));
        Do("wait 0.1", "shoot Target_Car_1");
        Assert.True(Get<AudioSource>("Target_Car_1").isPlaying);
        Assert.Equal(1, Get<Check_Car_Destruction>("Car_Destruction").Cars_To_Destroy);
        // The car object is destroyed between 3.9 and 4 s after that last shot.
        Do("wait 3.9");
        Assert.True((bool)car);
        Do("wait 0.1");
        Assert.False((bool)car);

        // Two shots finish Target_Car_2 and the count reaches 0 at once, but the 300 reward and
        // completion come between 2.9 and 3.1 s later.
        Do("shoot Target_Car_2", "shoot Target_Car_2", "wait 2.9");
        Assert.Equal("Cars to destroy : 0", Text("Car_Destruction"));
        AssertCompleted(0, false);
        Do("wait 0.2");
        AssertCompleted(300);
    }

    [Fact]
    public void Two_shots_kill_a_civilian_who_hides_and_the_mission_3_count_pays_once_at_zero()
    {
        GamePlay();
        // One shot leaves the civilian shown; after two the gun count drops to 1 while the car
        // count stays 2, and the civilian hides within 0.15 s.
        Do("shoot Civilian_1");
        Assert.True(Shown("Civilian_1"));
        Do("shoot Civilian_1", "shoot Civilian_1");
        Assert.Equal("Civilians to Kill : 1", Text("Civilians_Gun_Count"));
        Assert.Equal("Civilians to Kill : 2", Text("Civilians_Car_Count"));
        Assert.True(Shown("Civilian_1"));
        Do("wait 0.15");
        Assert.False(Shown("Civilian_1"));
        // Civilian_2 takes the gun count to 0, which pays 200 and completes; Civilian_3 pays
        // nothing more.
        Do("shoot Civilian_2", "shoot Civilian_2");
        AssertCompleted(200);
        Do("shoot Civilian_3", "shoot Civilian_3");
        AssertCompleted(200);
    }

    [Fact]
    public void Civilians_become_kinematic_triggers_and_the_car_runs_each_over_once_for_the_mission_6_count()
    {
        GamePlay();
        // Every civilian must be kinematic, free of gravity and a trigger once the level runs.
        for (int i = 1; i <= 3; i++)
        {
            Rigidbody body = Get<Rigidbody>("Civilian_" + i);
            Assert.True(body.isKinematic && !body.useGravity && Get<Collider>("Civilian_" + i).isTrigger);
        }
        Drive();
        // Only Player_Car counts and only once per civilian: the scene car and the repeat entry
        // change nothing, so the car count drops from 2 to 1.
        Do("enter Civilian_1 Scene_Car_2", "enter Civilian_1 Player_Car", "enter Civilian_1 Player_Car");
        Assert.False(Shown("Civilian_1"));
        Assert.Equal("Civilians to Kill : 1", Text("Civilians_Car_Count"));
        Assert.Equal("Civilians to Kill : 2", Text("Civilians_Gun_Count"));
        // The second civilian run over takes the count to 0, paying 200 and completing.
        Do("enter Civilian_2 Player_Car");
        AssertCompleted(200);
    }

    [Fact]
    public void Parking_brakes_pays_and_completes_and_leaving_clears_it()
    {
        GamePlay();
        Drive();
        // A scene car in the zone completes nothing; Player_Car gets brake drag 5, the 250 reward
        // and completion, and leaving sets Hit_1 false.
        Do("enter Parking_Zone Scene_Car_2");
        AssertCompleted(0, false);
        Do("enter Parking_Zone Player_Car");
        Assert.Equal(5, Get<Rigidbody>("Player_Car").drag);
        AssertCompleted(250);
        Do("exit Parking_Zone Player_Car");
        Assert.False(Get<Decide_Car_Park>("Parking_Zone").Hit_1);
    }

    [Fact]
    public void Objects_switch_on_and_off_a_fifth_of_a_second_after_start_and_the_screen_never_sleeps()
    {
        // Checked 0.1 s and 0.25 s after loading, the two objects switch state between those
        // times, and the screen is set never to sleep.
        Do("wait 1", "load GamePlay", "wait 0.1");
        Assert.False(Shown("Shown_Later"));
        Assert.True(Shown("Hidden_Later"));
        Do("wait 0.15");
        Assert.True(Shown("Shown_Later"));
        Assert.False(Shown("Hidden_Later"));
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
    }
}
