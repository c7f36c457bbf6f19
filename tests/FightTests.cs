/*
 * Checks the player's movement and fight scripts in GamePlay: each movement state's clip and
 * speed, contacts that hurt, heal or count kills, enemies that chase and attack, and the stuns
 * that follow. Every test begins with Mission, which loads a level and waits 0.1 s before acting.
 * Contacts are sent as "touch", "leave" and "bump" commands naming the two objects, and health is
 * the fill amount of the PlayerHealthBar image. Kills are kept in the StaticVariables counters.
 * Tests that end the mission check for the GameOver scene and the GameOver string in PlayerPrefs.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FightTests
{
    static PlayerMovementController Movement => Play.Get<PlayerMovementController>("Player");
    static Transform Player => Play.Obj("Player").transform;
    static Image Health => Play.Get<Image>("PlayerHealthBar");
    /// <summary>
    /// The name of the clip the named object's Animation is playing, as the Animation's current
    /// field gives it.
    /// </summary>
    static string Clip(string name) => Play.Get<Animation>(name).current;

    static void Mission(int level = 0)
    {
        // The Levels pair goes to Play.Start with the scene. Tests pass 1, 6 or 13 where behaviour
        // differs by level.
        Play.Start("GamePlay", ("Levels", level));
        Play.Do("wait 0.1");
    }

    /// <summary>
    /// A stun is all three player scripts off together. If any one is still on, the player does not
    /// count as stunned.
    /// </summary>
    static bool Stunned => !Play.Get<PlayerMovementController>("Player").enabled
        && !Play.Get<PlayerControllerScript>("Player").enabled && !Play.Get<PlayerCollisionDetection>("Player").enabled;

    [Theory]
    [InlineData(PlayerAnimationState.GroundState, "M_Run", 2, 6f)]
    [InlineData(PlayerAnimationState.ClimbingState, "M_Climbing_ladder_up", 1, 2f)]
    [InlineData(PlayerAnimationState.FlyingUpState, "M_Climbing_abyss_idle", 1, 6f)]
    [InlineData(PlayerAnimationState.FlyingForwardState, "M_fly_forward", 2, 20f)]
    [InlineData(PlayerAnimationState.SwimState, "M_Swiming_Breaststroke", 2, 2f)]
    [InlineData(PlayerAnimationState.AirPlane, "M_Climbing_abyss_idle", 2, 20f)]
    public void EachMovementStateHasItsClipAndSpeed(PlayerAnimationState state, string clip, int axis, float speed)
    {
        Mission();
        Player.position = new Vector3(0, state == PlayerAnimationState.GroundState ? 0 : 10, 0);
        Movement.CurrentState = state;
        Play.Do("axis Vertical 1");
        Vector3 start = Player.position;
        Play.Do("wait 1");
        Vector3 moved = Player.position - start;
        // axis picks the part of the one-second displacement to compare: 1 means y, 2 means z. For
        // example, ClimbingState expects 2 units up and FlyingForwardState 20 units forward.
        Assert.Equal(speed, axis == 1 ? moved.y : moved.z, 1);
        Assert.Equal(clip, Clip("Player"));
    }

    [Fact]
    public void OnTheGroundThePlayerIdlesTurnsAndFallsUntilGrounded()
    {
        Mission();
        Assert.Equal("idle", Clip("Player"));
        Player.position = new Vector3(0, 10, 0);
        // Half a second after being put 10 up the player is still in the air. By 1.5 s it is
        // expected at exactly y 0, so the fall stops at the ground.
        Play.Do("wait 0.5");
        Assert.True(Player.position.y > 0);
        Play.Do("wait 1");
        Assert.Equal(0f, Player.position.y);
        // Holding Horizontal for 0.5 s is expected to turn the player to a yaw of 93 degrees while
        // x stays 0, so this axis turns the player and does not move it sideways.
        Play.Do("axis Horizontal 1", "wait 0.5");
        Assert.Equal(93f, Player.rotation.eulerAngles.y, 1);
        Assert.Equal("M_Run", Clip("Player"));
        Assert.Equal(0f, Player.position.x, 3);
    }

    [Fact]
    public void TheClimbFinishReturnsToGroundAfterTwoSecondsAndDeathPlaysTheDyingClip()
    {
        Mission();
        Movement.CurrentState = PlayerAnimationState.ClimbFinalState;
        // The finish keeps its clip and lifts the player until at least 1.9 s, and it has handed
        // back to GroundState by 2.1 s.
        Play.Do("wait 1.9");
        Assert.Equal("RM_Climbing_Wall_Finish", Clip("Player"));
        Assert.True(Player.position.y > 0.5f);
        Play.Do("wait 0.2");
        Assert.Equal(PlayerAnimationState.GroundState, Movement.CurrentState);
        Play.Do("click PlayerControllerScript.FlyingUpStateFun", "wait 0.5");
        Assert.Equal(PlayerAnimationState.FlyingUpState, Movement.CurrentState);

        // Setting DeathState directly needs one frame before the dying clip is expected.
        Movement.CurrentState = PlayerAnimationState.DeathState;
        Play.Frame();
        Assert.Equal("S_Dying_B", Clip("Player"));
    }

    [Theory]
    [InlineData("FlyingUpStateFun", PlayerAnimationState.FlyingUpState)]
    [InlineData("FlyingForwardStateFun", PlayerAnimationState.FlyingForwardState)]
    [InlineData("SwinStateFum", PlayerAnimationState.SwimState)]
    [InlineData("AirPlaneFun", PlayerAnimationState.AirPlane)]
    [InlineData("GroundStateFun", PlayerAnimationState.GroundState)]
    public void StateButtonsSwitchTheMovementState(string button, PlayerAnimationState state)
    {
        Mission();
        // Each button is pressed from ClimbingState, so every expected state differs from the
        // start, GroundState included.
        Movement.CurrentState = PlayerAnimationState.ClimbingState;
        Play.Do("click PlayerControllerScript." + button);
        Assert.Equal(state, Movement.CurrentState);
    }

    [Fact]
    public void TheLightAttackKicksThenStrikesFromTheHand()
    {
        Mission();
        // Vertical 1 is held, yet the kick at speed 0.4 is expected to hold the player in place.
        // Light does not exist at 0.9 s. By 1.0 s the attack sound has played and Light hangs
        // under Hand, and by 2.0 s it is gone.
        Play.Do("click PlayerMovementController.LightAttack", "axis Vertical 1");
        Assert.Equal("S_arm_kick_right", Clip("Player"));
        Assert.Equal(0.4f, Play.Get<Animation>("Player")["S_arm_kick_right"].speed);
        Play.Do("wait 0.9");
        Assert.Equal(0f, Player.position.z);
        Assert.Null(GameObject.Find("Light"));
        Play.Do("wait 0.1");
        Assert.Contains("sound: PlayerAttack", Play.Output);
        Assert.Same(Play.Obj("Hand").transform, GameObject.Find("Light").transform.parent);
        Play.Do("wait 1");
        Assert.Null(GameObject.Find("Light"));
        // The player stays at z 0 until 2.45 s after the attack and is expected to move forward by
        // 2.55 s.
        Play.Do("wait 0.45");
        Assert.Equal(0f, Player.position.z);
        Play.Do("wait 0.1");
        Assert.True(Player.position.z > 0);
    }

    [Fact]
    public void PlayerContactsHurtHealAndCount()
    {
        Mission();
        // A PlaneBody contact takes 0.05 of the bar: 1 becomes 0.95.
        Play.Do("touch Player PlaneBody");
        Assert.Equal(0.95f, Health.fillAmount, 3);
        // From 0 a Remote contact is expected to leave the count at 0, but from 6 it gives 7.
        // Parking then adds one more, and four Parking-tagged objects are expected afterwards.
        Play.Do("touch Player Remote");
        Assert.Equal(0, StaticVariables.EnemyCount);
        StaticVariables.EnemyCount = 6;
        Play.Do("touch Player Remote");
        Assert.Equal(7, StaticVariables.EnemyCount);
        Play.Do("touch Player Parking");
        Assert.Equal(8, StaticVariables.EnemyCount);
        Assert.Equal(4, EngineHost.Objects.Count(o => o.tag == "Parking"));
    }

    [Fact]
    public void HealthStaysWithinZeroAndOne()
    {
        Mission();
        Image health = Health;
        health.fillAmount = 0.8f;
        // From 0.8 a Can is expected to give exactly 1, so healing stops at a full bar. The Can is
        // removed and the PoweFill sound plays.
        Play.Do("touch Player Can");
        Assert.Equal(1f, health.fillAmount);
        Assert.Contains("sound: PoweFill", Play.Output);
        Assert.Null(GameObject.Find("Can"));
        EnemyAI enemy = Play.Get<EnemyAI>("EnemyAI");
        health.fillAmount = 0.03f;
        // At 0.03 the 0.05 hit would give -0.02. The bar is expected to stop at 0, and the enemy
        // is turned off and the mission ends with Crash.
        Play.Do("touch Player PlaneBody");
        Assert.Equal(0f, health.fillAmount);
        Assert.False(enemy.enabled);
        Assert.Equal("GameOver", EngineHost.CurrentScene);
        Assert.Equal("Crash", PlayerPrefs.GetString("GameOver"));
    }

    [Fact]
    public void WaterSwimsAndLeavingItWalks()
    {
        Mission();
        // Entering water is expected to switch to swimming and show WaterParticle. Leaving it
        // returns to GroundState and hides the particle.
        Play.Do("touch Player Water");
        Assert.Equal(PlayerAnimationState.SwimState, Movement.CurrentState);
        Assert.True(Play.Obj("WaterParticle").activeSelf);
        Play.Do("leave Player Water");
        Assert.Equal(PlayerAnimationState.GroundState, Movement.CurrentState);
        Assert.False(Play.Obj("WaterParticle").activeSelf);
    }

    [Fact]
    public void BuildingsAreClimbedAndTheLedgeTakesThePlayerOver()
    {
        Mission();
        // Bumping Building starts the climb and untags Building, and Ledge becomes a trigger
        // tagged ExitPoint.
        Play.Do("bump Player Building");
        Assert.Equal(PlayerAnimationState.ClimbingState, Movement.CurrentState);
        Assert.Equal("Untagged", Play.Obj("Building").tag);
        Assert.Equal("ExitPoint", Play.Obj("Ledge").tag);
        Assert.True(Play.Get<BoxCollider>("Ledge").isTrigger);
        // Touching Ledge leads to ClimbFinalState within 0.5 s and untags Ledge. After 2.1 s more,
        // Building is tagged Buildings again and Ledge is solid. Touching Ground tags Ledge
        // ExitPoint again.
        Play.Do("touch Player Ledge", "wait 0.5");
        Assert.Equal(PlayerAnimationState.ClimbFinalState, Movement.CurrentState);
        Assert.Equal("Untagged", Play.Obj("Ledge").tag);
        Play.Do("wait 2.1");
        Assert.Equal("Buildings", Play.Obj("Building").tag);
        Assert.False(Play.Get<BoxCollider>("Ledge").isTrigger);
        Play.Do("touch Player Ground");
        Assert.Equal("ExitPoint", Play.Obj("Ledge").tag);
    }

    [Fact]
    public void CarsAndTheShipCarryThePlayer()
    {
        Mission();
        // Boarding parents the player to Respawn and makes its body kinematic. Moving Respawn is
        // then expected to put the player at x 10, so the player travels with its carrier.
        Play.Do("touch Player Ship");
        Assert.True(Play.Get<Rigidbody>("Player").isKinematic);
        Assert.Same(Play.Obj("Respawn").transform, Player.parent);
        Play.Obj("Respawn").transform.position = new Vector3(-50, 2, -60);
        Assert.Equal(10f, Player.position.x, 3);
        Play.Do("leave Player CarCube");
        Assert.Null(Player.parent);
        // Kinematic is reset by hand so the later CarCube touch shows that it sets the flag again.
        Play.Get<Rigidbody>("Player").isKinematic = false;
        Play.Do("touch Player CarCube");
        Assert.True(Play.Get<Rigidbody>("Player").isKinematic);
    }

    [Fact]
    public void BoardingThePlaneShowsThePlaneControls()
    {
        // The plane is boarded at level 13. The AirPlane pickup disappears and the model, plane
        // controls and objective screen appear, while the ground buttons and PlaneArrow are
        // hidden.
        Mission(13);
        Play.Do("touch Player AirPlane");
        Assert.Equal(PlayerAnimationState.AirPlane, Movement.CurrentState);
        Assert.True(Play.Obj("PlaneModel").activeSelf);
        Assert.Null(GameObject.Find("AirPlane"));
        Assert.True(Play.Obj("AirPlaneForwardButton").activeSelf && Play.Obj("AirPlaneParking").activeSelf && Play.Obj("ObjectiveScreen").activeSelf);
        Assert.False(Play.Obj("FlyForwardButton").activeSelf || Play.Obj("AttackButton").activeSelf || Play.Obj("GroundButton").activeSelf || Play.Obj("PlaneArrow").activeSelf);
        Assert.Equal("Now take plane to the Landing Point Safely", Play.Get<Text>("ObjectiveText").text);
    }

    [Fact]
    public void ABlastKillsThePlayerAndTheMissionEndsThreeSecondsLater()
    {
        Mission();
        // The blast is cloned from the BlastP resource and its trigger entry is raised on
        // EngineHost directly rather than through a touch command.
        GameObject blast = (GameObject)Object.Instantiate(Resources.Load("BlastP"), Vector3.zero, Quaternion.identity);
        EngineHost.TriggerEnter(Play.Obj("Player"), blast);
        Assert.Equal(PlayerAnimationState.DeathState, Movement.CurrentState);
        Assert.False(Play.Get<PlayerCollisionDetection>("Player").enabled);
        // Death is immediate, but the mission is only expected to end between 2.9 s and 3.1 s
        // later.
        Play.Do("wait 2.9");
        Assert.Equal("S_Dying_B", Clip("Player"));
        Play.Do("wait 0.2");
        Assert.Equal("Crash", PlayerPrefs.GetString("GameOver"));
    }

    [Theory]
    [InlineData(0, 0.999f, false)]
    [InlineData(6, 0.995f, true)]
    public void TheDownHitOfASwordHurtsAndStunsByLevel(int level, float left, bool staysKinematic)
    {
        Mission(level);
        // No attack clip is playing yet, so the first Sword touch does no harm.
        Play.Do("touch Player Sword");
        Assert.Equal(1f, Health.fillAmount);
        Play.Get<Animation>("SecondEnemyAI").Play("straight_down_hit");
        Play.Do("touch Player Sword");
        // After straight_down_hit, level 0 is expected to lose 0.001 of the bar and level 6 0.005.
        // The stun ends within 1.5 s, and the body stays kinematic only at level 6.
        Assert.Equal(left, Health.fillAmount, 4);
        Assert.True(Stunned);
        Assert.Equal("S_Dying_B", Clip("Player"));
        Play.Do("wait 1.5");
        Assert.False(Stunned);
        Assert.Equal(staysKinematic, Play.Get<Rigidbody>("Player").isKinematic);
    }

    [Fact]
    public void ABulletHurtsAndStunsForOneAndAHalfSeconds()
    {
        Mission();
        // A Bullet takes 0.01 (1 becomes 0.99). The stun is still on at 1.4 s and off by 1.5 s.
        Play.Do("bump Player Bullet");
        Assert.Equal(0.99f, Health.fillAmount, 4);
        Play.Do("wait 1.4");
        Assert.True(Stunned);
        Play.Do("wait 0.1");
        Assert.False(Stunned);
    }

    [Fact]
    public void DisabledContactDetectionGetsNoContacts()
    {
        Mission();
        Play.Get<PlayerCollisionDetection>("Player").enabled = false;
        // With detection off, none of these contacts changes anything: full health, GroundState
        // and no kills.
        Play.Do("touch Player PlaneBody", "touch Player Water", "touch Player Parking");
        Assert.Equal(1f, Health.fillAmount);
        Assert.Equal(PlayerAnimationState.GroundState, Movement.CurrentState);
        Assert.Equal(0, StaticVariables.EnemyCount);
    }

    [Theory]
    [InlineData(0, 1, 0)]
    [InlineData(6, 0, 1)]
    public void TwentyHitsKillAnEnemy(int level, int kills, int shipKills)
    {
        Mission(level);
        // The enemy's bar is the first child three levels down under EnemyAI.
        Image bar = Play.Obj("EnemyAI").transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<Image>();
        // Each touch takes 0.05 of the bar. After 19 touches 0.05 is left and the dying clip plays
        // while the enemy stays active, and the twentieth touch empties the bar and deactivates
        // it.
        for (int i = 0; i < 19; i++) Play.Do("touch Player EnemyAI");
        Assert.Equal(0.05f, bar.fillAmount, 3);
        Assert.Equal("dying_a", Clip("EnemyAI"));
        Assert.True(Play.Obj("EnemyAI").activeSelf);
        Play.Do("touch Player EnemyAI");
        Assert.Equal(0f, bar.fillAmount);
        Assert.False(Play.Obj("EnemyAI").activeSelf);
        // The kill counts as an enemy at level 0 and as a ship at level 6. An enemy kill also
        // leaves one Can beside the one already placed.
        Assert.Equal(kills, StaticVariables.EnemyCount);
        Assert.Equal(shipKills, StaticVariables.ShipCount);
        Assert.Equal(1 + kills, EngineHost.Objects.Count(o => o.tag == "Can"));
    }

    [Fact]
    public void TanksAndHelicoptersFallOnTheSharedHitCounter()
    {
        Mission();
        // Three Helicopter touches only make it kinematic. Six Tank touches leave it tagged, and
        // the seventh untags it and counts one kill.
        for (int i = 0; i < 3; i++) Play.Do("touch Player Helicopter");
        Assert.True(Play.Get<Rigidbody>("Helicopter").isKinematic);
        for (int i = 0; i < 6; i++) Play.Do("touch Player Tank");
        Assert.Equal("Tank", Play.Obj("Tank").tag);
        Assert.Equal(0, StaticVariables.EnemyCount);
        Play.Do("touch Player Tank");
        Assert.Equal("Untagged", Play.Obj("Tank").tag);
        Assert.Equal(1, StaticVariables.EnemyCount);
        // The next Helicopter touch drops it: it is no longer kinematic, its mover stops and it is
        // untagged as the second kill. One more touch adds nothing.
        Play.Do("touch Player Helicopter");
        Assert.False(Play.Get<Rigidbody>("Helicopter").isKinematic);
        Assert.False(Play.Get<hoMove>("Helicopter").enabled);
        Assert.Equal(2, StaticVariables.EnemyCount);
        Assert.Equal("Untagged", Play.Obj("Helicopter").tag);
        Play.Do("touch Player Helicopter");
        Assert.Equal(2, StaticVariables.EnemyCount);
    }

    [Fact]
    public void HittingTheCarStopsItAndFreesTheEnemy()
    {
        Mission(1);
        // The enemy's script and collider are switched off first, so the test can see the car hit
        // switch them back on.
        Play.Get<EnemyAI>("EnemyAI").enabled = false;
        Play.Get<CapsuleCollider>("EnemyAI").enabled = false;
        Play.Do("touch Player CarCube");
        Assert.Equal("Untagged", Play.Obj("CarCube").tag);
        Assert.False(Play.Get<hoMove>("CarCube").enabled);
        Assert.True(Play.Get<EnemyAI>("EnemyAI").enabled && Play.Get<CapsuleCollider>("EnemyAI").enabled);

        // A TrafficCar contact ends the mission.
        Play.Do("touch Player TrafficCar");
        Assert.Equal("Crash", PlayerPrefs.GetString("GameOver"));
    }

    [Fact]
    public void TheFirstEnemyChasesAttacksAndCastsItsSpell()
    {
        Mission();
        Player.position = new Vector3(0, 0, 20);
        Play.Do("wait 1");
        // From its start at z 40 (where the next test sees it held), the enemy covers 3.5 units of
        // z in one second and faces yaw 180, toward the player.
        Assert.Equal("run", Clip("EnemyAI"));
        Assert.Equal(36.5f, Play.Obj("EnemyAI").transform.position.z, 1);
        Assert.Equal(180f, Play.Obj("EnemyAI").transform.rotation.eulerAngles.y, 1);

        // Seeding makes the random attack choice repeatable. With seed 0 the earthquake spell is
        // expected.
        Random.InitState(0);
        Player.position = new Vector3(0, 0, 34);
        Play.Frame();
        Assert.Equal("staff_earthquake_spell", Clip("EnemyAI"));
        Assert.Contains("sound: EnemyGroundAttack", Play.Output);
        // The spell takes 0.01 of the bar and stuns the player. The camera shakes for one second
        // and the stun ends by 1.5 s.
        Assert.Equal(0.99f, Health.fillAmount, 4);
        Assert.True(Stunned);
        Assert.True(Play.Get<CameraShake>("Main Camera").enabled);
        Play.Do("wait 1");
        Assert.False(Play.Get<CameraShake>("Main Camera").enabled);
        Play.Do("wait 0.5");
        Assert.False(Stunned);

        Image health = Health;
        EnemyAI enemy = Play.Get<EnemyAI>("EnemyAI");
        health.fillAmount = 0.01f;
        // From 0.01 a further seeded attack within 3 s is expected to empty the bar, turn the
        // enemy off and end the mission.
        Random.InitState(0);
        Play.Do("wait 3");
        Assert.Equal(0f, health.fillAmount);
        Assert.False(enemy.enabled);
        Assert.Equal("Crash", PlayerPrefs.GetString("GameOver"));
    }

    [Fact]
    public void ALightHitPausesTheFirstEnemyForTwoSeconds()
    {
        Mission();
        // Light exists from 1.0 s after the attack, so a wait of 1.1 s lets it touch the enemy.
        // The enemy then stays at z 40 for 1.9 s despite the player nearby and is running again by
        // 2.1 s.
        Play.Do("click PlayerMovementController.LightAttack", "wait 1.1", "touch EnemyAI Light");
        Player.position = new Vector3(0, 0, 20);
        Play.Do("wait 1.9");
        Assert.Equal(40f, Play.Obj("EnemyAI").transform.position.z);
        Play.Do("wait 0.2");
        Assert.Equal("run", Clip("EnemyAI"));
    }

    [Fact]
    public void TheSecondEnemyChasesAndAttacksWithASound()
    {
        Mission();
        Player.position = new Vector3(-20, 0, 0);
        Play.Do("wait 1");
        Assert.Equal("run", Clip("SecondEnemyAI"));
        // This mirrors the first enemy along -x. From -40 it is expected at -36.5 after one
        // second.
        Assert.Equal(-36.5f, Play.Obj("SecondEnemyAI").transform.position.x, 1);
        Random.InitState(1);
        Player.position = new Vector3(-34, 0, 0);
        Play.Frame();
        // With seed 1 the scissors_bow attack and its sound are expected, but health stays full,
        // since the damage comes from the Sword contact.
        Assert.Equal("scissors_bow", Clip("SecondEnemyAI"));
        Assert.Contains("sound: EnemyAttack", Play.Output);
        Assert.Equal(1f, Health.fillAmount);
    }

    [Fact]
    public void TheStaticEnemyClosesInAttacksAndALightHitPausesItForTwoSeconds()
    {
        Mission();
        Player.position = new Vector3(35.5f, 0, 0);
        Play.Frame();
        // At 35.5 the static enemy is expected to move to about 39.83 within one frame and start
        // an attack clip, then hold that place while it attacks.
        Assert.Equal(39.83f, Play.Obj("StaticEnemyAI").transform.position.x, 2);
        Assert.StartsWith("attack_", Clip("StaticEnemyAI"));
        Play.Do("wait 1");
        Assert.Equal(39.83f, Play.Obj("StaticEnemyAI").transform.position.x, 2);

        // After a Light hit it is expected in combat_mode_a 2.1 s later, and attacking again after
        // 2 s more.
        Play.Do("click PlayerMovementController.LightAttack", "wait 1.1", "touch StaticEnemyAI Light", "wait 2.1");
        Assert.Equal("combat_mode_a", Clip("StaticEnemyAI"));
        Play.Do("wait 2");
        Assert.StartsWith("attack_", Clip("StaticEnemyAI"));
    }

    [Fact]
    public void TheSwordHurtsOnlyDuringAnAttackClipAndTheStunEnds()
    {
        Mission();
        // The touch names are reversed here. Outside an attack clip there is no damage and no
        // stun, while during scissors_bow 0.001 is lost and the stun lasts under 1.5 s.
        Play.Do("touch Sword Player");
        Assert.Equal(1f, Health.fillAmount);
        Assert.False(Stunned);
        Play.Get<Animation>("SecondEnemyAI").Play("scissors_bow");
        Play.Do("touch Sword Player");
        Assert.Equal(0.999f, Health.fillAmount, 4);
        Assert.True(Stunned);
        Play.Do("wait 1.5");
        Assert.False(Stunned);
    }
}
