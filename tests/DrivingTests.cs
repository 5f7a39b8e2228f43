/*
 * xUnit tests of walking and driving, the minimap camera, weapon aiming and zoom, the car brake
 * and the guide arrows in the GamePlay scene. Each test starts from the reset engine set up by the
 * Play constructor, reaches the level's first frames with GamePlay(), feeds text commands through
 * Do() and then reads the scene through Find(), Get<T>() and Shown(). The helpers AssertDriving
 * and AssertCamera each check a whole set of objects against one flag, so every switch between the
 * two states is verified in one call.
 */
using System;
using UnityEngine;
using UnitySampleAssets.Vehicles.Car;
using Xunit;

public class DrivingTests : Play
{
    /// <summary>
    /// Driving means the character, the Drive button and the foot controls are hidden, while the
    /// Walk button, the car controls and the CarUserControl on Player_Car are on; walking expects
    /// each of these the other way round.
    /// </summary>
    static void AssertDriving(bool driving)
    {
        Assert.Equal(!driving, Shown("Character"));
        Assert.Equal(driving, Shown("Walk_Button"));
        Assert.Equal(!driving, Shown("Drive_Button"));
        Assert.Equal(!driving, Shown("Foot_Controls"));
        Assert.Equal(driving, Shown("Car_Controls"));
        Assert.Equal(driving, Get<CarUserControl>("Player_Car").enabled);
    }

    /// <summary>
    /// Each camera and its AudioListener are expected to switch together, and the car camera and
    /// the character camera are expected to be in opposite states.
    /// </summary>
    static void AssertCamera(bool car)
    {
        Assert.Equal(car, Get<Camera>("Car_Camera").enabled);
        Assert.Equal(car, Get<AudioListener>("Car_Camera").enabled);
        Assert.Equal(!car, Get<Camera>("Character_Camera").enabled);
        Assert.Equal(!car, Get<AudioListener>("Character_Camera").enabled);
    }

    [Fact]
    public void Driving_takes_the_scene_cars_place_and_walking_steps_out_at_the_door()
    {
        GamePlay();
        // Scene_Car_1 stands at (10, 0, 20), as asserted further down, so the player car takes its
        // place and its yaw of 90; entering Civilian_1 afterwards does not change which car is
        // taken.
        Do("enter Character Scene_Car_1", "enter Character Civilian_1", "click Controls btnSwitchPressState 2");
        Transform car = Find("Player_Car").transform;
        Assert.True(car.gameObject.activeSelf);
        Assert.Equal(new Vector3(10, 0, 20), car.position);
        Assert.Equal(90, car.eulerAngles.y);
        Assert.False(Shown("Scene_Car_1"));
        AssertDriving(true);
        // The camera switch lags behind the drive: 0.45 s later the character camera is still on,
        // and by 0.55 s the car camera has taken over.
        Do("wait 0.45");
        AssertCamera(false);
        Do("wait 0.1");
        AssertCamera(true);

        Do("click Controls btnSwitchPressState 1", "wait 0.1");
        // Stepping out puts the character at (8, 0, 20), two units along -x from the car at (10,
        // 0, 20).
        Assert.Equal(new Vector3(8, 0, 20), Find("Character").transform.position);
        AssertDriving(false);
        AssertCamera(false);

        // Driving from a second scene car brings Scene_Car_1 back at its old place and moves the
        // player car to (-15, 0, 5).
        Do("enter Character Scene_Car_2", "click Controls btnSwitchPressState 2");
        Assert.True(Shown("Scene_Car_1"));
        Assert.Equal(new Vector3(10, 0, 20), Find("Scene_Car_1").transform.position);
        Assert.False(Shown("Scene_Car_2"));
        Assert.Equal(new Vector3(-15, 0, 5), car.position);
        // Past the 0.55 s camera delay seen above, the character camera is still the active one
        // after stepping out.
        Do("click Controls btnSwitchPressState 1", "wait 0.6");
        AssertCamera(false);
    }

    [Fact]
    public void The_minimap_follows_the_character_then_the_car_and_its_arrow_faces_it()
    {
        GamePlay();
        // With the character at (5, 0, 7) and yaw 30, the map camera is expected 50 above it,
        // looking straight down at pitch 90 with the same yaw.
        Find("Character").transform.position = new Vector3(5, 0, 7);
        Find("Character").transform.eulerAngles = new Vector3(0, 30, 0);
        Do("wait 0.1");
        Transform map = Find("Map_Camera").transform;
        Assert.Equal(new Vector3(5, 50, 7), map.position);
        Assert.Equal(new Vector3(90, 30, 0), map.eulerAngles);
        // The arrow's yaw is atan2(x, z) of the followed position in degrees, about 35.54 for (5,
        // 7), compared to three decimals.
        Assert.Equal(Math.Atan2(5, 7) * 180 / Math.PI, Find("Map_Arrow").transform.eulerAngles.y, 3);

        Drive();
        // After Switch_Car_Cam the map follows the car at (10, 0, 20) with its yaw 90, and the
        // arrow yaw becomes atan2(10, 20), about 26.57 degrees.
        Do("click Map_Camera Switch_Car_Cam", "wait 0.1");
        Assert.Equal(new Vector3(10, 50, 20), map.position);
        Assert.Equal(90, map.eulerAngles.y);
        Assert.Equal(Math.Atan2(10, 20) * 180 / Math.PI, Find("Map_Arrow").transform.eulerAngles.y, 3);
    }

    [Fact]
    public void Aiming_narrows_the_view_a_sniper_zooms_in_two_steps_and_no_gun_does_nothing()
    {
        // The unaimed view is 60 throughout, as the assertions below expect.
        float View() => Get<Camera>("Weapon_Camera").fieldOfView;
        GamePlay();
        // A normal gun narrows the view to 50 and shows the normal crosshair; a second click
        // returns to 60, and the zoom button stays hidden.
        Do("click Aim Swap_Aiming");
        Assert.Equal(50, View());
        Assert.True(Shown("Normal_CrossHair"));
        Assert.False(Shown("Increase_Zoom"));
        Do("click Aim Swap_Aiming");
        Assert.Equal(60, View());
        Assert.False(Shown("Normal_CrossHair"));

        // Weapon_Type 2 is stored and key U reloads the level, so the sniper is in use: aiming
        // gives 40, and Swap_Sniper_Zoom toggles between 25 and 40.
        Do("pref Weapon_Type 2", "key U", "wait 0.1", "click Aim Swap_Aiming");
        Assert.Equal(40, View());
        Assert.True(Shown("Sniper_CrossHair"));
        Assert.True(Shown("Increase_Zoom"));
        Do("click Aim Swap_Sniper_Zoom");
        Assert.Equal(25, View());
        Do("click Aim Swap_Sniper_Zoom");
        Assert.Equal(40, View());
        Do("click Aim Swap_Aiming");
        Assert.Equal(60, View());
        Assert.False(Shown("Sniper_CrossHair") || Shown("Increase_Zoom"));

        // Without a gun, aiming leaves the view at 60 and shows no crosshair.
        Get<Aim_Control>("Aim").Has_Gun = false;
        Do("click Aim Swap_Aiming");
        Assert.Equal(60, View());
        Assert.False(Shown("Sniper_CrossHair") || Shown("Normal_CrossHair"));
    }

    [Fact]
    public void The_brake_sets_its_drag_and_releasing_restores_the_default()
    {
        GamePlay();
        // Brake drag is 5, and releasing sets 0.05, the value the test treats as the default.
        Do("click Player_Car Apply_Break");
        Assert.Equal(5, Get<Rigidbody>("Player_Car").drag);
        Do("click Player_Car Release_Break");
        Assert.Equal(0.05f, Get<Rigidbody>("Player_Car").drag);
    }

    [Fact]
    public void Guide_arrows_face_their_target_bob_up_then_down_and_hide_while_the_car_is_in_the_zone()
    {
        GamePlay();
        // The guide arrow starts at yaw 45, facing its target.
        Assert.Equal(45, Find("Guide_Arrow").transform.eulerAngles.y, 3);
        Transform jumper = Find("Arrow_Jumper").transform;
        // The jumper's height lies in 2.5 to 3 at 0.7 s and in 1 to 1.5 at 1.7 s, so it rises
        // first and then falls.
        Do("wait 0.7");
        Assert.InRange(jumper.position.y, 2.5f, 3f);
        Do("wait 1");
        Assert.InRange(jumper.position.y, 1f, 1.5f);

        Drive();
        // Only Player_Car hides Zone_Arrow: a scene car entering leaves it shown, and the player
        // car leaving shows it again.
        Do("enter Arrow_Zone Scene_Car_2");
        Assert.True(Shown("Zone_Arrow"));
        Do("enter Arrow_Zone Player_Car");
        Assert.False(Shown("Zone_Arrow"));
        Do("exit Arrow_Zone Player_Car");
        Assert.True(Shown("Zone_Arrow"));
    }
}
