/*
 * Tests single scripts inside whole scenes: the audio methods and their clips, the animator flags
 * of the Figure, the minimap parts, the water scroll, the garage wheels and placing a target with
 * the mouse. Every test first loads its scene with Play.Start and then sends command strings
 * through Play.Do or runs single frames. Results are read either from components fetched by object
 * name or from the text gathered in Play.Output.
 */
using System.Linq;
using UnityEngine;
using UnityStandardAssets.SceneUtils;
using Xunit;

public class ComponentTests
{
    /// <summary>
    /// Looked up again on each use, so after a second Play.Start in the same test it gives the
    /// newly loaded scene's Animator.
    /// </summary>
    static Animator Figure => Play.Get<Animator>("Figure");

    /// <summary>
    /// Only parameters whose value is a boxed bool true count, so int parameters such as WalkMove
    /// never appear. The names are sorted, so the asserts compare the set of flags no matter what
    /// order the scripts set them in.
    /// </summary>
    static string[] Flags => Figure.parameters.Where(p => p.Value is true).Select(p => p.Key).OrderBy(k => k).ToArray();

    [Fact]
    public void EverySoundPlaysItsClipAndTheInstanceFollowsTheScene()
    {
        Play.Start("GamePlay");
        string[] methods = { "PowerFillFun", "EnemyAttackFun", "GroundAttack", "PlayerAttackSound", "LevelsuccessSound", "LevelFailSound", "ButtonSound", "Gun", "HornSound", "Death" };
        foreach (string method in methods) Play.Do("click AudioScript." + method);
        // Clips line up index by index with the methods above. Equal compares the whole ordered
        // sequence of "sound: " lines, so a missing, extra or reordered sound fails.
        string[] clips = { "PoweFill", "EnemyAttack", "EnemyGroundAttack", "PlayerAttack", "SuccessClip", "FailClip", "BtnClip", "gear", "hrnClip", "DeathClip" };
        Assert.Equal(clips.Select(c => "sound: " + c), Play.Output.Replace("\r", "").Split('\n').Where(l => l.StartsWith("sound: ")));

        // Assert.Same checks identity. The instance must be the Main Camera's component both in
        // GamePlay and after MainMenu is loaded.
        Assert.Same(Play.Get<AudioScript>("Main Camera"), AudioScript.Instance);
        EngineHost.LoadScene("MainMenu");
        Assert.Same(Play.Get<AudioScript>("Main Camera"), AudioScript.Instance);
    }

    [Fact]
    public void TheFigureIdlesThenMovesAndEachMoveStopsOnTime()
    {
        Play.Start("MainMenu");
        Play.Frame();
        Assert.Equal(new[] { "Idle" }, Flags);
        // Walk_Right on its own is expected to leave WalkMove at 0. After Walk has been clicked,
        // Walk_Left gives -1.
        Play.Do("click AnimatorScript.Walk_Right");
        Assert.Equal(0, Figure.GetInteger("WalkMove"));
        Play.Do("click AnimatorScript.Walk", "click AnimatorScript.Walk_Left");
        Assert.Equal(new[] { "Walk" }, Flags);
        Assert.Equal(-1, Figure.GetInteger("WalkMove"));
        // Run_Jump is still set at 0.9 s and gone by 1.0 s, so its timer is expected to end
        // between those two checks while Run stays set.
        Play.Do("click AnimatorScript.Stop_Walk", "click AnimatorScript.Run", "click AnimatorScript.Run_Jump", "wait 0.9");
        Assert.Equal(new[] { "Run", "Run_Jump" }, Flags);
        Play.Do("wait 0.1");
        Assert.Equal(new[] { "Run" }, Flags);
        // After this pair no flag at all is expected, not even Idle, unlike the moves checked
        // later.
        Play.Do("click AnimatorScript.Stop_Run", "click AnimatorScript.Jump_To_Swing360", "wait 1");
        Assert.Empty(Flags);
        Play.Do("click AnimatorScript.Ledge_HangUp", "click AnimatorScript.Hang_To_UpStand");
        Assert.Equal(new[] { "Ledge_Hang2StandUp" }, Flags);
        Play.Do("click AnimatorScript.UpStand_To_HangDown", "wait 1");
        Assert.Equal(new[] { "Idle" }, Flags);
        Play.Do("click AnimatorScript.Stand_To_Mount", "wait 1");
        Assert.Equal(new[] { "Idle" }, Flags);
        Play.Do("click AnimatorScript.Stand_To_Wall", "click AnimatorScript.Wall_Run_Right", "click AnimatorScript.Wall_Run_Jump_Right_90");
        Assert.Equal(new[] { "Wall_Run_Jump_R90" }, Flags);
        Play.Do("click AnimatorScript.Wall_Run_Right", "click AnimatorScript.Right_wall_Stop", "click AnimatorScript.Wall_ClimbL360", "wait 0.6");
        Assert.Equal(new[] { "Wall_Idle" }, Flags);
        Play.Do("click AnimatorScript.Wall_Jump_L180", "click AnimatorScript.Wall_Climb_Idle", "wait 1");
        Assert.Equal(new[] { "Wall_Dismount" }, Flags);
        Play.Do("wait 1");
        Assert.Equal(new[] { "Idle" }, Flags);
        // attack1 lasts about two seconds: it is still set at 1.9 s and has given way to Idle by
        // 2.0 s.
        Play.Do("click AnimatorScript.attack1", "wait 1.9");
        Assert.Equal(new[] { "Attack1" }, Flags);
        Play.Do("wait 0.1");
        Assert.Equal(new[] { "Idle" }, Flags);
    }

    [Fact]
    public void MovesClearOnlyTheFirstFlagFound()
    {
        Play.Start("MainMenu");
        Play.Frame();
        // Flags set by hand before the click show what Walk leaves alone. Walk_Jump stays set and
        // WalkMove stays at 1.
        Figure.SetBool("Walk_Jump", true);
        Figure.SetInteger("WalkMove", 1);
        Play.Do("click AnimatorScript.Walk");
        Assert.Equal(new[] { "Walk", "Walk_Jump" }, Flags);
        Assert.Equal(1, Figure.GetInteger("WalkMove"));

        // Reloading MainMenu gives a fresh Animator, so the flags set above do not carry into the
        // second case.
        Play.Start("MainMenu");
        Play.Frame();
        foreach (string flag in new[] { "Wall_Idle", "Air2Wall", "Wall_Run_Left" }) Figure.SetBool(flag, true);
        // With three wall flags set, only Wall_Idle is expected to clear. Idle and Wall_Dismount
        // are added, and Air2Wall and Wall_Run_Left remain.
        Play.Do("click AnimatorScript.Dismount_From_Wall");
        Assert.Equal(new[] { "Air2Wall", "Idle", "Wall_Dismount", "Wall_Run_Left" }, Flags);
    }

    [Fact]
    public void TheAttackStopClearsEveryAttackFlag()
    {
        Play.Start("MainMenu");
        Play.Frame();
        foreach (string flag in new[] { "Idle_To_Attack3", "Attack4", "Attack1" }) Figure.SetBool(flag, true);
        // Unlike the moves above, this stop is expected to clear all three attack flags at once,
        // leaving only Idle.
        Play.Do("click AnimatorScript.Stop_Attack3");
        Assert.Equal(new[] { "Idle" }, Flags);
    }

    [Fact]
    public void TheMinimapPartsGiveTheirRadiusRotationAndRect()
    {
        Play.Start("GamePlay");
        // The number after rotate is passed as the argument. Its effect is read back as the z
        // Euler angle of the arrow's world rotation, to three decimals.
        Play.Do("click InnerMap.getMapRadius", "click MapArrow.rotate 45", "click MarkerGroup.MarkerGroupRect");
        Assert.Contains("InnerMap.getMapRadius = 50", Play.Output);
        Assert.Equal(45f, Play.Obj("MapArrow").transform.rotation.eulerAngles.z, 3);
        Assert.Contains("MarkerGroup.MarkerGroupRect = RectTransform of MarkerGroup", Play.Output);
    }

    [Theory]
    [InlineData(0.5f, 50f)]
    [InlineData(0f, 0f)]
    public void TheMapRadiusIsTheSmallerHalfSideFromThePivot(float pivot, float radius)
    {
        Play.Start("GamePlay");
        // The pivot is set on both axes. At 0 the local corners start at the pivot, so the nearest
        // edge passes through it and the radius is 0. At 0.5 the pivot is centred and 50 is
        // expected.
        Play.Get<RectTransform>("InnerMap").pivot = new Vector2(pivot, pivot);
        Assert.Equal(radius, Play.Get<InnerMap>("InnerMap").getMapRadius());
    }

    [Fact]
    public void TheWaterScrollsAtItsRate()
    {
        Play.Start("GamePlay");
        Play.Do("wait 2.5");
        // 2.5 s of play is expected to give an x offset of 2.5 and a y offset of 0, that is one
        // texture unit per second along x only.
        Vector2 offset = Play.Get<Renderer>("Water").materials[0].GetTextureOffset("_MainTex");
        Assert.Equal(2.5f, offset.x, 3);
        Assert.Equal(0f, offset.y);
    }

    [Fact]
    public void GarageWheelsTurnFiveDegreesAFrame()
    {
        Play.Start("VehicleSelection");
        // 30 degrees at five degrees a frame means six frames are expected to run in this 0.1 s
        // wait.
        Play.Do("wait 0.1");
        Assert.Equal(30f, Play.Obj("Wheel").transform.localEulerAngles.y, 3);
    }

    [Fact]
    public void AClickOnTheGroundPlacesTheTargetAboveIt()
    {
        Play.Start("GamePlay");
        Transform target = Play.Obj("Target").transform;
        Play.Do("mouse 400 599");
        // A click near the bottom edge is expected to hit the ground at the origin, with the
        // target 1.5 above it.
        Assert.Equal(new Vector3(0, 1.5f, 0), target.position);
        Play.Do("mouse 400 300");
        Assert.Equal(1.5f, target.position.y, 3);
        // -10 + 5·√3 is about -1.34, the expected z for a click in the middle row, checked to two
        // decimals.
        Assert.Equal(-10 + 5 * System.MathF.Sqrt(3), target.position.z, 2);
        // With setTargetOn still unset, no SetTarget message is sent.
        Assert.DoesNotContain("SetTarget", Play.Output);

        Play.Get<PlaceTargetWithMouse>("Target").setTargetOn = Play.Obj("Player");
        Play.Do("mouse 400 300");
        // The expected text matches the start of the error GameObject.SendMessage logs when no
        // component on the Player has a SetTarget method.
        Assert.Contains("SendMessage SetTarget", Play.Output);
    }
}
