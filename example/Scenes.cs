using System;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using UnityStandardAssets.SceneUtils;

/// <summary>
/// The host's part of the six scenes, laid out in code: only the
/// objects the scripts find by tag or name, the objects their fields point at, and the components
/// those need. No art: models, effects and sounds are blank placeholders with names.
/// </summary>
public static class Scenes
{
    static readonly string[] PlayerClips =
    {
        "idle", "M_Run", "M_Climbing_ladder_up", "M_Climbing_ladder_down", "M_Climbing_abyss_right",
        "M_Climbing_abyss_left", "M_Climbing_abyss_idle", "M_Swiming_Breaststroke", "M_Swiming_Back",
        "M_Swiming_right", "M_Swiming_Left", "M_Swiming_OnPlace", "M_fly_forward", "M_fly_right",
        "M_fly_left", "RM_Climbing_Wall_Finish", "S_arm_kick_right", "S_Dying_B"
    };

    public static void Register()
    {
        EngineHost.Prefab("Light", Make("Light", "Light", null, typeof(BoxCollider)));
        EngineHost.Prefab("Can", Make("Can", "Can", null, typeof(BoxCollider)));
        EngineHost.Prefab("BlastP", Make("BlastP", "Blast", null, typeof(BoxCollider)));
        EngineHost.RegisterScene("Splash", () => Make("Splash", "Untagged", null, typeof(Splash)));
        EngineHost.RegisterScene("MainMenu", MainMenu);
        EngineHost.RegisterScene("LevelSelection", LevelSelection);
        EngineHost.RegisterScene("VehicleSelection", VehicleSelection);
        EngineHost.RegisterScene("GamePlay", GamePlay);
        EngineHost.RegisterScene("GameOver", GameOver);
    }

    static GameObject Make(string name, string tag = "Untagged", Transform parent = null, params Type[] types)
    {
        var go = new GameObject(name, types) { tag = tag };
        if (parent != null) go.transform.SetParent(parent);
        return go;
    }

    static GameObject Inactive(string name, Transform parent = null, params Type[] types)
    {
        GameObject go = Make(name, "Untagged", parent, types);
        go.SetActive(false);
        return go;
    }

    static GameObject At(GameObject go, float x, float y, float z)
    {
        go.transform.position = new Vector3(x, y, z);
        return go;
    }

    static Text Label(string name, Transform parent = null) => Make(name, "Untagged", parent, typeof(Text)).GetComponent<Text>();

    static Animation Clips(GameObject go, params string[] names)
    {
        var animation = go.AddComponent<Animation>();
        foreach (string clip in names) animation.AddClip(new AnimationClip(clip), clip);
        return animation;
    }

    /// <summary>"Main Camera": Camera, an AudioSource, and AudioScript with a clip named like each clip field.</summary>
    static GameObject MainCamera()
    {
        GameObject camera = Make("Main Camera", "MainCamera", null, typeof(Camera), typeof(AudioSource), typeof(AudioScript));
        var audio = camera.GetComponent<AudioScript>();
        audio.audioPlay = camera.GetComponent<AudioSource>();
        foreach (var field in typeof(AudioScript).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
            field.SetValue(audio, new AudioClip(field.Name));
        return camera;
    }

    static void MainMenu()
    {
        MainCamera();
        Make("MainMenu", "Untagged", null, typeof(MainMenu));
        Make("Figure", "Untagged", null, typeof(AnimatorScript));
    }

    static void LevelSelection()
    {
        MainCamera();
        var selection = Make("LevelSelection", "Untagged", null, typeof(LevelSelection)).GetComponent<LevelSelection>();
        selection.LevelButtons = Enumerable.Range(0, 20).Select(i => Make("Level" + i, "LevelButton", null, typeof(Button))).ToArray();
        selection.Locks = Enumerable.Range(0, 20).Select(i => Make("Lock" + i, "Lock", selection.LevelButtons[i].transform)).ToArray();
        selection.loadingIMG = Inactive("Loading");
    }

    static void VehicleSelection()
    {
        MainCamera();
        var garage = Make("VehicleSelection", "Untagged", null, typeof(VehicleSelection1)).GetComponent<VehicleSelection1>();
        garage.leftButton = Make("LeftButton");
        garage.rightButton = Make("RightButton");
        garage.backButton = Make("BackButton");
        garage.selectButton = Make("SelectButton");
        garage.totalEarningTxt = Label("TotalEarning");
        garage.unlockDialog = Inactive("UnlockDialog");
        garage.unlockDialogYesButton = Make("YesButton", "Untagged", garage.unlockDialog.transform);
        garage.unlockDialogNoButton = Make("NoButton", "Untagged", garage.unlockDialog.transform);
        garage.insuficientCash = Inactive("InsufficientCash");
        garage.OkButton = Make("OkButton", "Untagged", garage.insuficientCash.transform);
        garage.buyBtn = Make("BuyButton");
        garage.List = Enumerable.Range(1, 7).Select(i => i == 1 ? Make("Vehicle" + i) : Inactive("Vehicle" + i)).ToArray();
        foreach (GameObject vehicle in garage.List) Make("Wheel", "Untagged", vehicle.transform, typeof(RotateWheel));
        garage.Car_Specs = Enumerable.Range(1, 7).Select(i => (i == 1 ? Make("Specs" + i) : Inactive("Specs" + i)).transform).ToArray();
        garage.Vehicle2Price = 1000;
        garage.Vehicle3Price = 2000;
        garage.Vehicle4Price = 3000;
        garage.Vehicle5Price = 4000;
        garage.Vehicle6Price = 5000;
    }

    static void GameOver()
    {
        MainCamera();
        var over = Make("GameOver", "Untagged", null, typeof(GameOver)).GetComponent<GameOver>();
        over.crash = Inactive("Crash");
        over.timeUp = Inactive("TimeUp");
        over.levelComplete = Inactive("LevelComplete");
        over.loading = Inactive("Loading");
        over.dialog = Inactive("RateDialog");
        over.earningTxt = Label("EarningText");
        over.timeTxt = Label("TimeText");
        over.restartButton = Make("RestartButton");
        over.mainMenuButton = Make("MainMenuButton");
        over.nextButton = Make("NextButton");
        over.dialogYesButton = Make("RateYesButton", "Untagged", over.dialog.transform);
        over.dialogNoButton = Make("RateNoButton", "Untagged", over.dialog.transform);
    }

    static void GamePlay()
    {
        GameObject camera = MainCamera();
        At(camera, 0, 5, -10).transform.rotation = Quaternion.Euler(30, 0, 0);
        camera.AddComponent<CameraShake>().enabled = false;
        var play = camera.AddComponent<GamePlay>();
        play.pauseButton = Make("PauseButton");
        play.pauseMenu = Inactive("PauseMenu");
        play.Levels = Enumerable.Range(0, 20).Select(i => Inactive("Level" + i)).ToArray();
        play.TimeText = Label("TimeText");
        play.insufficientCash = Inactive("InsufficientCash");
        play.TotalEarnig = Label("TotalEarning");
        play.Loading = Inactive("Loading");
        play.Controls = Make("Controls");
        play.ObjectiveScreen = Inactive("ObjectiveScreen");
        play.objText = Label("ObjectiveText", play.ObjectiveScreen.transform);
        play.PlayerScreen = Inactive("PlayerScreen");
        play.GroundBtn = Make("GroundButton", "Untagged", play.Controls.transform);
        play.AttackBtn = Make("AttackButton", "Untagged", play.Controls.transform);
        play.FlyForward = Make("FlyForwardButton", "Untagged", play.Controls.transform);
        play.AirPlaneForward = Inactive("AirPlaneForwardButton", play.Controls.transform);
        play.AirPlaneParking = Inactive("AirPlaneParking");
        play.PlaneArrow = Make("PlaneArrow");

        Player();
        Make("Player_Pos", "Player_Pos");
        At(Make("Pivot", "Pivot"), 0, 3, -6);
        At(Make("FirstPerson", "FirstPerson"), 0, 1.6f, 0.3f);
        At(Make("ThirdPerson", "ThirdPerson"), 0, 3, -6);
        Make("PlayerHealthBar", "PlayerHealthBar", null, typeof(Image));

        GameObject map = Make("MiniMap", "MiniMap", null, typeof(MapCanvasController));
        Make("InnerMap", "Untagged", map.transform, typeof(RectTransform), typeof(InnerMap)).GetComponent<RectTransform>().sizeDelta = new Vector2(200, 100);
        Make("MapArrow", "Untagged", map.transform, typeof(RectTransform), typeof(MapArrow));
        Make("MarkerGroup", "Untagged", map.transform, typeof(RectTransform), typeof(MarkerGroup));

        Enemy<EnemyAI>(0, 40, "attack_a", "staff_earthquake_spell");
        GameObject second = Enemy<SecondEnemyAI>(-40, 0, "scissors_bow", "straight_down_hit");
        Make("Sword", "Sword", second.transform, typeof(BoxCollider), typeof(EnemySwordScript));
        Enemy<StaticEnemyAI>(40, 0, "attack_a", "attack_b");

        for (int i = 0; i < 5; i++) At(Thing("Parking"), 10 + 3 * i, 0, -20);
        At(Thing("Can"), -10, 0, -20);
        GameObject water = At(Thing("Water", typeof(Renderer), typeof(ScrollingUVs)), -60, 0, 60);
        water.GetComponent<BoxCollider>().isTrigger = true;
        water.GetComponent<Renderer>().materials = new[] { new Material("Water") };
        GameObject ground = At(Thing("Ground"), 0, -0.5f, 0);
        ground.GetComponent<BoxCollider>().size = new Vector3(200, 1, 200);
        At(Thing("CarCube", typeof(Rigidbody), typeof(hoMove)), 60, 0, 20);
        At(Thing("Tank", typeof(Rigidbody)), 60, 0, 30);
        At(Thing("Helicopter", typeof(Rigidbody), typeof(hoMove)), 60, 10, 40).GetComponent<Rigidbody>().isKinematic = true;
        At(Thing("AirPlane", typeof(hoMove)), 60, 0, 50);
        At(Thing("PlaneBody"), 60, 0, 60);
        At(Thing("Remote"), 60, 0, 70);
        At(Thing("TrafficCar"), 60, 0, 80);
        At(Thing("Bullet"), 60, 1, 90);
        At(Thing("Ship", typeof(ShipScript)), -60, 0, -60);
        At(Thing("Respawn"), -60, 2, -60);
        At(Make("Target", "Untagged", null, typeof(PlaceTargetWithMouse)), 0, 1.5f, 0);
    }

    static GameObject Thing(string tag, params Type[] types) => Make(tag, tag, null, new[] { typeof(BoxCollider) }.Concat(types).ToArray());

    static void Player()
    {
        GameObject player = Make("Player", "Player", null, typeof(CharacterController), typeof(Rigidbody));
        Clips(player, PlayerClips);
        GameObject model = Make("Model", "Untagged", player.transform);
        Inactive("PlaneModel", model.transform);
        GameObject hand = At(Make("Hand", "Untagged", player.transform), 0.4f, 1.2f, 0.5f);
        var movement = player.AddComponent<PlayerMovementController>();
        movement.Run = player.AddComponent<AudioSource>();
        movement.Swim = player.AddComponent<AudioSource>();
        movement.InsObj = hand;
        player.AddComponent<PlayerControllerScript>();
        var contacts = player.AddComponent<PlayerCollisionDetection>();
        contacts.WaterPartcle = Inactive("WaterParticle", player.transform);
        contacts.Buildings = new[] { At(Make("Building", "Buildings", null, typeof(BoxCollider)), 30, 5, 60) };
        contacts.BuildingEnd = new[] { At(Make("Ledge", "Untagged", null, typeof(BoxCollider)), 30, 10, 60) };
        player.AddComponent<PlayerAttackScript>();
    }

    /// <summary>An enemy tagged Enemy with its health bar as its first child's first child's first child.</summary>
    static GameObject Enemy<T>(float x, float z, params string[] attacks) where T : MonoBehaviour
    {
        GameObject enemy = At(Make(typeof(T).Name, "Enemy", null, typeof(Rigidbody), typeof(CapsuleCollider), typeof(NavMeshAgent)), x, 0, z);
        Clips(enemy, new[] { "run", "dying_a", "combat_mode_a" }.Concat(attacks).ToArray());
        Transform canvas = Make("HealthCanvas", "Untagged", enemy.transform).transform;
        Transform frame = Make("HealthFrame", "Untagged", canvas).transform;
        Make("HealthBar", "Untagged", frame, typeof(Image));
        T ai = enemy.AddComponent<T>();
        typeof(T).GetField("TargetTag").SetValue(ai, "Player");
        typeof(T).GetField("anim").SetValue(ai, attacks.Select(a => new AnimationClip(a)).ToList());
        return enemy;
    }
}
