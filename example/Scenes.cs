// The scenes of the build list, built in code as the scene files would be: blank objects (no art)
// with the game's scripts and every inspector field that they read.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.Vehicles.Car;

public static class Scenes
{
    /// <summary>Registers the build list with the engine and starts in MainMenu.</summary>
    public static void Register()
    {
        // The order sets the build index (MainMenu 0, Loading 1, GamePlay 2, Store 3), so
        // LoadLevel(0) below builds MainMenu at once.
        Engine.AddScene("MainMenu", MainMenu);
        Engine.AddScene("Loading", () => Make("Loading").AddComponent<LoadingScene>());
        Engine.AddScene("GamePlay", GamePlay);
        Engine.AddScene("Store", Store);
        Application.LoadLevel(0);
    }

    /// <summary>
    /// The parent is set before the position, so x, y and z are world coordinates. Activation comes
    /// last, and scripts added afterwards get Awake at once only if the object is active.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, bool active = true, float x = 0, float y = 0, float z = 0)
    {
        GameObject g = new GameObject(name);
        g.transform.parent = parent?.transform;
        g.transform.position = new Vector3(x, y, z);
        g.SetActive(active);
        return g;
    }

    static T Make<T>(string name, GameObject parent = null, bool active = true) where T : Component =>
        Make(name, parent, active).AddComponent<T>();

    /// <summary>
    /// The collider lets Commands deliver contacts to the object, and the tag is what scripts such
    /// as PlayerLogic compare against.
    /// </summary>
    static GameObject Body(string name, string tag, float x, float z, GameObject parent = null, bool active = true)
    {
        GameObject g = Make(name, parent, active, x, 0, z);
        g.tag = tag;
        g.AddComponent<Collider>();
        return g;
    }

    // A health bar under a shown parent, as Car_Health and Civilians_Health expect.
    static Transform Bar(GameObject owner) => Make(owner.name + "_Bar", Make(owner.name + "_Health", owner)).transform;

    static void MainMenu()
    {
        GameObject ads = Make("Ad_Object");
        ads.AddComponent<DontDestroyOnLoad>();
        ads.AddComponent<Show_Ad>();
        // Store_Button carries Open_Store, as the game-over and level-complete panels do.
        Make<Open_Store>("Store_Button");
    }

    static void Store()
    {
        Gun_Selection store = Make<Gun_Selection>("Store");
        // Guns, Costs and IsBought line up by index: gun 0 costs 0 and is owned, while guns 1 and
        // 2 cost 500 and 1500 and are not owned.
        store.Guns = Enumerable.Range(0, 3).Select(i => Make<Gun_Rotate>("Gun_" + i).gameObject).ToList();
        store.Costs = new List<int> { 0, 500, 1500 };
        store.IsBought = new List<bool> { true, false, false };
        store.T_Money = Make<Text>("Money_Text");
        store.T_Cost = Make<Text>("Cost_Text");
        store.Button_Select = Make("Select_Button");
        store.Button_Using = Make("Using_Button");
        store.Button_Buy = Make("Buy_Button");
    }

    static void GamePlay()
    {
        // Level 1 is the race with its own countdown; every other level runs under Timer_Script's.
        int level = Preferences.Instance.Level;

        GameObject character = Make("Character");
        character.AddComponent<PlayerLogic>();
        // The player car starts hidden with its controller off and is tagged Car_Colliders, so
        // play begins on foot; Drive_Button is shown and Walk_Button hidden to match.
        GameObject car = Body("Player_Car", "Car_Colliders", 0, 0, active: false);
        car.AddComponent<CarUserControl>().enabled = false;
        // A drag of 0.05 equals Default_Drag, and Apply_Drag of 5 is the stronger value set on
        // this same body.
        car.AddComponent<Rigidbody>().drag = 0.05f;
        Break_Script brake = car.AddComponent<Break_Script>();
        brake.Default_Drag = 0.05f;
        brake.Apply_Drag = 5;
        // The door sits at x -2 in world space, which is 2 units to the car's side because the car
        // is at the origin.
        Make("carDoor", car, x: -2);
        // Scene cars carry the tag "Car", which PlayerLogic.OnTriggerEnter records as carToUse;
        // Scene_Car_1 is also turned 90 degrees about y.
        Body("Scene_Car_1", "Car", 10, 20).transform.eulerAngles = new Vector3(0, 90, 0);
        Body("Scene_Car_2", "Car", -15, 5);

        // Only the character camera and its listener start enabled; the car camera and its
        // listener both start off.
        Camera camCharacter = Make<Camera>("Character_Camera");
        camCharacter.gameObject.AddComponent<AudioListener>();
        Camera camCar = Make<Camera>("Car_Camera");
        camCar.enabled = false;
        camCar.gameObject.AddComponent<AudioListener>().enabled = false;
        BtnSwitchControls controls = Make<BtnSwitchControls>("Controls");
        controls.camCharacter = camCharacter;
        controls.camCar = camCar;
        controls.character = character;
        controls.car = car;
        controls.btnCar = Make<Button>("Drive_Button");
        controls.btnCharacter = Make<Button>("Walk_Button", active: false);
        controls.charObjects = new List<GameObject> { Make("Foot_Controls") };
        controls.carObjects = new List<GameObject> { Make("Car_Controls", active: false) };

        // Placed fifty units up and pitched 90 degrees, the map camera looks straight down.
        GameObject mapCamera = Make("Map_Camera", y: 50);
        mapCamera.transform.eulerAngles = new Vector3(90, 0, 0);
        Map_Manager map = mapCamera.AddComponent<Map_Manager>();
        map.Cam_Player = character.transform;
        map.Cam_Car = car.transform;
        map.Cam_Map = mapCamera.transform;
        Make<Look_At_target>("Map_Arrow").MM = map;

        Aim_Control aim = Make<Aim_Control>("Aim");
        aim.Weapon_Camera = Make<Camera>("Weapon_Camera");
        aim.Sniper_CrossHair = Make("Sniper_CrossHair");
        aim.Normal_CrossHair = Make("Normal_CrossHair");
        aim.Increase_Zoom = Make("Increase_Zoom");
        aim.Has_Gun = true;
        Make<Gun_Manager>("Guns").Guns = Enumerable.Range(0, 3).Select(i => Make("Level_Gun_" + i)).ToList();

        Money_Manager money = Make<Money_Manager>("Money");
        money.T_Player_Money = money.gameObject.AddComponent<Text>();
        GameManager gm = Make<GameManager>("Game_Manager");
        gm.panelGameOver = Panel("Game_Over_Panel", "Game Over");
        gm.panelLevelComplete = Panel("Level_Complete_Panel", "Level Complete");
        MissionUI ui = Make<MissionUI>("Mission_UI");
        ui.panelMission = Make("Mission_Panel");
        ui.txtMission = Make<Text>("Mission_Text", ui.panelMission);
        ui.missions = new[]
        {
            "Drive through the three checkpoints in order before time runs out",
            "Destroy the two marked cars before time runs out",
            "Shoot two civilians before time runs out",
            "Park the car in the parking zone before time runs out",
            "Drive to the guide arrow before time runs out",
            "Run over two civilians before time runs out",
        };

        // Exactly one countdown runs. With level 1 the Race root is active and Timer hidden, and
        // with any other level it is the reverse; both allow 2 minutes.
        Timer_Script timer = Make<Timer_Script>("Timer", active: level != 1);
        timer.Max_Minutes = 2;
        timer.GM = gm;
        timer.T_Timer = timer.gameObject.AddComponent<Text>();

        GameObject raceRoot = Make("Race", active: level == 1);
        Calculate_Result race = raceRoot.AddComponent<Calculate_Result>();
        race.Max_Minutes = 2;
        race.GM = gm;
        race.MM = money;
        race.Money_Reward = 500;
        race.T_Timer = Make<Text>("Race_Timer", raceRoot);
        // Waypoints 1 to 3 sit at z 100, 200 and 300 under Race, so they are hidden along with it,
        // and each trigger's My_Number matches its place in the list.
        race.WayPoints = Enumerable.Range(1, 3).Select(i =>
        {
            GameObject point = Body("Waypoint_" + i, "Untagged", 0, 100 * i, raceRoot);
            Validate_Trigger trigger = point.AddComponent<Validate_Trigger>();
            trigger.My_Number = i;
            trigger.CR = race;
            return point.transform;
        }).ToList();

        Check_Car_Destruction destruction = Make<Check_Car_Destruction>("Car_Destruction");
        destruction.Cars_To_Destroy = 2;
        destruction.GM = gm;
        destruction.MM = money;
        destruction.Money_Reward = 300;
        destruction.T_Cars_Destroy = destruction.gameObject.AddComponent<Text>();
        // Set_Cars_Params gets the same two cars whose destruction Check_Car_Destruction counts
        // toward its goal of two; they stand at x 30 and 60, z 40.
        destruction.gameObject.AddComponent<Set_Cars_Params>().Cars = Enumerable.Range(1, 2).Select(i =>
        {
            GameObject target = Body("Target_Car_" + i, "Untagged", 30 * i, 40);
            target.AddComponent<Rigidbody>();
            Car_Health health = target.AddComponent<Car_Health>();
            health.Damage_Rate = 50;
            // Bar gives each car a Health_Bar inside a shown Health child, as Car_Health expects.
            health.Health_Bar = Bar(target);
            // The flames start as a hidden child of their car.
            health.Explode = Make(target.name + "_Flames", target, active: false);
            health.Explosion_Sound = target.AddComponent<AudioSource>();
            return target;
        }).ToList();

        // Three civilians stand at x -10, -20 and -30, z 60. One list feeds both the gun counter
        // and the car counter, and each counter needs two.
        List<GameObject> civilians = Enumerable.Range(1, 3).Select(i =>
        {
            GameObject civilian = Body("Civilian_" + i, "Untagged", -10 * i, 60);
            civilian.AddComponent<Civilians_Health>().Health_Bar = Bar(civilian);
            return civilian;
        }).ToList();
        Civilians_Kill_Count byGun = Counter("Civilians_Gun_Count", gm, money);
        byGun.gameObject.AddComponent<Change_Civilian_Response>().Civilians = civilians;
        Civilians_Kill_Count byCar = Counter("Civilians_Car_Count", gm, money);
        byCar.gameObject.AddComponent<Civilians_Physics_Set>().Civilians = civilians;
        byCar.gameObject.AddComponent<Civilians_Param_Set>();

        // The zone's collider lets a contact reach Detect_Car_Park, which is linked to a
        // Decide_Car_Park that holds the player car.
        GameObject zone = Body("Parking_Zone", "Untagged", 50, -30);
        Decide_Car_Park park = zone.AddComponent<Decide_Car_Park>();
        park.GM = gm;
        park.Car = car;
        park.MM = money;
        park.Money_Reward = 250;
        zone.AddComponent<Detect_Car_Park>().DCP = park;

        Make<Arrow_Direction>("Guide_Arrow").Target = Make("Guide_Target", x: 20, z: 20).transform;
        Arrow_Jump jump = Make<Arrow_Jump>("Arrow_Jumper");
        // Arrow_Up and Arrow_Down, at heights 3 and 1, are the jumper's two targets, and the
        // jumper moves its own transform between them.
        jump.Target_Up = Make("Arrow_Up", y: 3).transform;
        jump.Target_Down = Make("Arrow_Down", y: 1).transform;
        jump.Arrow_Parent = jump.transform;
        jump.Speed = 4;
        jump.Delay = 1;
        Body("Arrow_Zone", "Untagged", -40, -40).AddComponent<Arrow_Visibility_Control>().Target = Make("Zone_Arrow");

        Enable_Disable_Objects switcher = Make<Enable_Disable_Objects>("Object_Switcher");
        // Shown_Later starts hidden and Hidden_Later starts shown, so each list holds objects in
        // the opposite state to the one the switcher sets.
        switcher.Objects_Enable = new List<GameObject> { Make("Shown_Later", active: false) };
        switcher.Objects_Disable = new List<GameObject> { Make("Hidden_Later") };
        Make<NavmeshController>("Navmesh");
    }

    // A hidden panel with its caption and a button to the store.
    static GameObject Panel(string name, string caption)
    {
        GameObject panel = Make(name, active: false);
        // The caption is the panel's own Text, which the show command prints only once the panel
        // is active.
        panel.AddComponent<Text>().text = caption;
        panel.AddComponent<Open_Store>();
        return panel;
    }

    static Civilians_Kill_Count Counter(string name, GameManager gm, Money_Manager money)
    {
        // Both civilian counters share these values: two kills for a reward of 200.
        Civilians_Kill_Count count = Make<Civilians_Kill_Count>(name);
        count.Civilians_To_Kill = 2;
        count.GM = gm;
        count.MM = money;
        count.Money_Reward = 200;
        count.Civilians_Text = count.gameObject.AddComponent<Text>();
        return count;
    }
}
