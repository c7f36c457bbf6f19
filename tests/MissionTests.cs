/*
 * Exercises the mission scene: each test starts GamePlay with a level and an earning, lets Start
 * run, and then drives the countdown, touches, pause menu, fuel purchase, ship-sinking levels and
 * camera shake through Play commands and single frames. The remaining time lives in the static
 * GamePlay.targetTime, which tests also set directly, and appears in TimeText as minutes and
 * seconds. Counters in StaticVariables are statics, so some tests set them before a frame and read
 * them after it.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MissionTests
{
    /// <summary>
    /// One limit in seconds per level, indexed by the zero-based Levels pref: level 0 gets 180 s,
    /// shown at the start as 03:00.
    /// </summary>
    static readonly float[] TimeLimits = { 180, 200, 180, 300, 300, 300, 300, 300, 350, 350, 310, 350, 350, 400, 350, 600, 600, 600, 600, 700 };

    static void Mission(int level, int earned = 0)
    {
        Play.Start("GamePlay", ("Levels", level), ("TotalEarning", earned));
        // The short wait lets Start run before any check reads the scene.
        Play.Do("wait 0.1");
    }

    /// <summary>
    /// This property hides UnityEngine.Time inside the class, which is why the time scale is read
    /// through the full name later on.
    /// </summary>
    static string Time => Play.Get<Text>("TimeText").text;

    [Fact]
    public void EveryLevelStartsWithItsTimeObjectiveAndMap()
    {
        var objectives = new System.Collections.Generic.HashSet<string>();
        for (int level = 0; level < 20; level++)
        {
            Play.Start("GamePlay", ("Levels", level), ("TotalEarning", 70));
            // The player is moved off the origin and EnemyCount is made nonzero, so the rerun of
            // Start must put x back to 0 and the count back to 0.
            Play.Obj("Player").transform.position = new Vector3(5, 0, 5);
            StaticVariables.EnemyCount = 9;
            Play.Get<GamePlay>("Main Camera").started = false; // Start ran at the load: again, after the moves
            Play.Frame();
            // One frame has already been taken off targetTime, so adding FrameSeconds back
            // recovers the level's limit, compared to three decimals.
            Assert.Equal(TimeLimits[level], GamePlay.targetTime + EngineHost.FrameSeconds, 3);
            Assert.Equal(0, StaticVariables.EnemyCount);
            Assert.True(Play.Obj("ObjectiveScreen").activeSelf);
            // HashSet.Add returns false on a duplicate, so every level must have its own objective
            // text.
            Assert.True(objectives.Add(Play.Get<Text>("ObjectiveText").text));
            Assert.True(Play.Obj("Level" + level).activeSelf);
            // Exactly one of the 20 level maps may be active.
            Assert.Equal(1, Enumerable.Range(0, 20).Count(i => Play.Obj("Level" + i).activeSelf));
            Assert.Equal(" $ 70", Play.Get<Text>("TotalEarning").text);
            Assert.Equal(0f, Play.Obj("Player").transform.position.x);
            // The minimap scale is 3 on level 6, 4 on level 9 and 1 on every other level.
            Assert.Equal(level == 6 ? 3f : level == 9 ? 4f : 1f, Play.Get<MapCanvasController>("MiniMap").scale);
        }
    }

    [Fact]
    public void TheCountdownShowsMinutesAndSecondsAndEndsAsACrash()
    {
        Mission(0);
        Play.Do("wait 1");
        // From 180 s, the 0.1 s start wait plus 1 s leave about 178.9 s, which shows as 02:58
        // because the seconds are cut off, not rounded.
        Assert.Equal("02:58", Time);
        // With 0.55 s left, a 0.5 s wait leaves about 0.05 s, so the mission is still running; the
        // next 0.1 s crosses zero, and running out of time ends as Crash with no earning.
        GamePlay.targetTime = 0.55f;
        Play.Do("wait 0.5");
        Assert.Equal("GamePlay", EngineHost.CurrentScene);
        Play.Do("wait 0.1");
        Assert.Equal("GameOver", EngineHost.CurrentScene);
        Assert.Equal("Crash", PlayerPrefs.GetString("GameOver"));
        Assert.Equal(0, PlayerPrefs.GetInt("Earning"));
    }

    [Theory]
    [InlineData(125.6f, "02:05")]
    [InlineData(3700f, "61:40")]
    [InlineData(9f, "00:09")]
    public void TheTimeShowsAsMinutesAndSeconds(float seconds, string shown)
    {
        Mission(0);
        // One frame's seconds are added so the frame brings the time down to exactly the case's
        // value: 125.6 shows as 02:05, 3700 as 61:40 because minutes never roll into hours, and 9
        // as 00:09 with zero padding.
        GamePlay.targetTime = seconds + EngineHost.FrameSeconds;
        Play.Frame();
        Assert.Equal(shown, Time);
    }

    [Fact]
    public void ReachingTheTargetEndsTheMissionTwoSecondsLater()
    {
        Mission(0);
        // Four Parking touches followed by 3 s leave the mission running; the fifth touch starts
        // the finish, which must land between 1.9 s and 2.1 s after it.
        for (int i = 0; i < 4; i++) Play.Do("touch Player Parking");
        Play.Do("wait 3");
        Assert.Equal("GamePlay", EngineHost.CurrentScene);
        Play.Do("touch Player Parking", "wait 1.9");
        Assert.Equal("GamePlay", EngineHost.CurrentScene);
        float left = GamePlay.targetTime;
        Play.Do("wait 0.2");
        Assert.Equal("GameOver", EngineHost.CurrentScene);
        Assert.Equal("LevelComplete", PlayerPrefs.GetString("GameOver"));
        Assert.Equal(500, PlayerPrefs.GetInt("Earning"));
        // The remaining seconds are stored as an int; since up to 0.2 s more passes after left is
        // read, the stored value is (int)left or one less.
        Assert.InRange(PlayerPrefs.GetInt("Time"), (int)left - 1, (int)left);
    }

    [Fact]
    public void PauseFreezesTheMissionAndShowsAdsInTurn()
    {
        Mission(0);
        Play.Do("click GamePlay.pauseFunction");
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal(0f, UnityEngine.Time.timeScale);
        Assert.False(Play.Obj("Controls").activeSelf);
        string shown = Time;
        // With timeScale at 0, a two-second wait must leave the label unchanged.
        Play.Do("wait 2");
        Assert.Equal(shown, Time);
        Play.Do("click GamePlay.Resume");
        Assert.Equal(1f, AudioListener.volume);
        Assert.Equal(1f, UnityEngine.Time.timeScale);
        Assert.True(Play.Obj("Controls").activeSelf);
        Play.Do("click GamePlay.pauseFunction", "click GamePlay.resumeFunction", "click GamePlay.pauseFunction");
        // The filter keeps only the two ad kinds, so sound and other lines don't disturb the order
        // check across the three pause clicks.
        var ads = Play.Output.Replace("\r", "").Split('\n').Where(l => l == "ad: interstitial" || l == "ad: chartboost");
        Assert.Equal(new[] { "ad: interstitial", "ad: chartboost", "ad: interstitial" }, ads);
        Assert.True(Play.Obj("PauseMenu").activeSelf);

        Play.Do("click GamePlay.RestartFunction");
        Assert.Equal("GamePlay", EngineHost.CurrentScene);
        Play.Do("click GamePlay.MenuMenu");
        Assert.Equal("MainMenu", EngineHost.CurrentScene);
        // Going to the main menu from a pause must leave the volume at 1.
        Assert.Equal(1f, AudioListener.volume);
    }

    [Theory]
    [InlineData(50, 50, false)]
    [InlineData(51, 1, true)]
    public void FuelBuysTheLevelTimeAgainOnlyWithMoreThanFifty(int earned, int left, bool bought)
    {
        Mission(3, earned);
        // Level 3 allows 300 s, so about 289.9 s remain after the waits; fuel costs 50 and needs
        // more than 50: 51 leaves 1, refills the time above 299 s and closes the pause menu, while
        // 50 changes nothing and shows InsufficientCash.
        Play.Do("wait 10", "click GamePlay.pauseFunction", "click GamePlay.FuelYesButton");
        Assert.Equal(left, PlayerPrefs.GetInt("TotalEarning"));
        Assert.Equal(!bought, Play.Obj("InsufficientCash").activeSelf);
        Assert.Equal(bought, GamePlay.targetTime > 299f);
        Assert.Equal(bought, !Play.Obj("PauseMenu").activeSelf);
    }

    [Theory]
    [InlineData("FuelNoButton")]
    [InlineData("OkButton")]
    public void GivingUpEndsAsACrash(string button)
    {
        Mission(0);
        // Refusing fuel and dismissing with OkButton both end as Crash.
        Play.Do("click GamePlay." + button);
        Assert.Equal("GameOver", EngineHost.CurrentScene);
        Assert.Equal("Crash", PlayerPrefs.GetString("GameOver"));
    }

    [Fact]
    public void OkAndTheCameraChoiceMoveThePivot()
    {
        Play.Start("GamePlay", ("Levels", 0));
        Play.Do("click GamePlay.Ok"); // the first command: Start showed the screen at the load
        Assert.False(Play.Obj("ObjectiveScreen").activeSelf);
        Play.Do("click GamePlay.PlayerMode");
        Assert.True(Play.Obj("PlayerScreen").activeSelf);
        Play.Do("click GamePlay.FirstPerson");
        Assert.False(Play.Obj("PlayerScreen").activeSelf);
        // Only the z positions are compared.
        Assert.Equal(Play.Obj("FirstPerson").transform.position.z, Play.Obj("Pivot").transform.position.z);
        Play.Do("click GamePlay.ThirdPerson");
        Assert.Equal(Play.Obj("ThirdPerson").transform.position.z, Play.Obj("Pivot").transform.position.z);
        Assert.Equal(3, StaticVariables.PivotCount);
    }

    [Theory]
    [InlineData(6, 2)]
    [InlineData(9, 3)]
    public void SinkingTheShipWarnsBlastsAndSucceeds(int level, int kills)
    {
        Mission(level);
        // Each kill takes 20 touches, so 20 * kills - 1 stops one short (39 for level 6), and the
        // warning must not appear yet.
        for (int i = 0; i < 20 * kills - 1; i++) Play.Do("touch Player Enemy");
        Play.Do("wait 1");
        Assert.NotEqual("Now you have 5 second to left ship", Play.Get<Text>("ObjectiveText").text);
        Play.Do("touch Player Enemy");
        Assert.Equal(kills, StaticVariables.ShipCount);
        Assert.True(Play.Obj("ObjectiveScreen").activeSelf);
        Assert.Equal("Now you have 5 second to left ship", Play.Get<Text>("ObjectiveText").text);
        // The blast appears at the Respawn position between 4.9 s and 5.1 s after the final kill,
        // and the camera starts shaking then.
        Play.Do("wait 4.9");
        Assert.Null(GameObject.FindWithTag("Blast"));
        Play.Do("wait 0.2");
        Assert.Equal(Play.Obj("Respawn").transform.position.x, GameObject.FindWithTag("Blast").transform.position.x);
        Assert.True(Play.Get<CameraShake>("Main Camera").enabled);
        Play.Do("wait 4.8");
        // The mission still runs 9.9 s after the kill with a single blast, then ends as
        // LevelComplete by 10.2 s.
        Assert.Equal("GamePlay", EngineHost.CurrentScene);
        Assert.Single(EngineHost.Objects, o => o.tag == "Blast");
        Play.Do("wait 0.3");
        Assert.Equal("LevelComplete", PlayerPrefs.GetString("GameOver"));
    }

    [Fact]
    public void TheCameraShakesAroundWhereItStoodInOneSecondRounds()
    {
        Mission(0);
        Transform camera = Play.Obj("Main Camera").transform;
        Vector3 rest = camera.localPosition;
        Play.Get<CameraShake>("Main Camera").enabled = true;
        Play.Do("wait 0.5");
        Assert.NotEqual(rest, camera.localPosition);
        // Each offset during the shake stays within 0.5 units of the rest position.
        Assert.InRange(Vector3.Distance(rest, camera.localPosition), 0f, 0.5f);
        // The count starts at 30 to cover the half-second wait; stepping one frame at a time until
        // the shake logs the end of its round must land between 60 and 62 frames, about one
        // second.
        int frames = 30;
        for (; !Play.Output.Contains("YES this condition is working"); frames++) Play.Frame();
        Assert.InRange(frames, 60, 62);
        // At the end of a round the camera is exactly back at rest, and the next wait shows it
        // shaking again.
        Assert.Equal(rest, camera.localPosition);
        Play.Do("wait 0.5");
        Assert.NotEqual(rest, camera.localPosition);
    }
}
