/*
 * Drives the menu scenes end to end through Play: each test resets the engine host and log, seeds
 * integer PlayerPrefs, loads a scene, then feeds typed commands such as "wait" and "click" to the
 * program. The checks look at the current scene, which objects are active, the stored prefs and
 * the lines in the output log. The tests follow the splash, main menu, level grid, vehicle garage
 * and results screen, so renaming a scene, a pref key or a log line breaks them. Log checks strip
 * carriage returns first so exact "kind: value" lines match on either line ending.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    [Fact]
    public void SplashLoadsTheMainMenuAfterOneSecond()
    {
        Play.Start("Splash");
        // The two waits straddle the one-second mark: after 0.95 s the splash is still current,
        // and after 1.05 s in total the main menu must be loaded.
        Play.Do("wait 0.95");
        Assert.Equal("Splash", EngineHost.CurrentScene);
        Play.Do("wait 0.1");
        Assert.Equal("MainMenu", EngineHost.CurrentScene);
    }

    [Theory]
    [InlineData(false, 1)]
    [InlineData(true, 3)]
    public void MainMenuStartInitialisesAdsAndUnlocksTheFirstLevelOnlyOnAFirstRun(bool played, int expected)
    {
        // Seeding UnlockedLevels with 3 stands for a returning player, whose value must stay 3;
        // without the key, starting the menu must write 1.
        if (played) Play.Start("MainMenu", ("UnlockedLevels", 3));
        else Play.Start("MainMenu");
        Play.Do("wait 0.1");
        Assert.Contains("ad: initialised", Play.Output);
        Assert.Equal(expected, PlayerPrefs.GetInt("UnlockedLevels"));
    }

    [Fact]
    public void PlayPlaysTheButtonSoundShowsAnInterstitialAndOpensTheLevelGrid()
    {
        Play.Start("MainMenu");
        Play.Do("wait 0.1", "click MainMenu.OnClickPlay");
        // EndsWith pins the order of the last three log lines: button sound first, then the
        // interstitial, then the scene change.
        Assert.EndsWith("sound: BtnClip\nad: interstitial\nscene: LevelSelection\n", Play.Output.Replace("\r", ""));
    }

    [Fact]
    public void EachLinkOpensItsAddressWithAButtonSound()
    {
        Play.Start("MainMenu");
        Play.Do("click MainMenu.FbLink", "click MainMenu.MoreApps", "click MainMenu.PrivacyPolicy", "click MainMenu.Rate");
        // Splitting on the sound line gives one more piece than it has matches, so subtracting one
        // counts the sounds, and four clicks must give four.
        Assert.Equal(4, Play.Output.Split("sound: BtnClip\n").Length - 1);
        Assert.Contains("url: https://social.example/studio/", Play.Output);
        Assert.Contains("url: https://store.example/apps/developer?id=Studio", Play.Output);
        Assert.Contains("url: http://www.studio.example/privacy-policy/", Play.Output);
        Assert.Contains("url: https://store.example/apps/details?id=com.spider.hero.gangster.crime.battle", Play.Output);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(3)]
    public void TheLevelGridOpensOnlyTheUnlockedLevels(int unlocked)
    {
        Play.Start("LevelSelection", ("UnlockedLevels", unlocked));
        Play.Do("wait 0.1");
        // The grid has 20 buttons; with unlocked = 3, buttons 0 to 2 are enabled with their locks
        // hidden, and 3 to 19 are disabled with their locks shown.
        for (int i = 0; i < 20; i++)
        {
            Assert.Equal(i < unlocked, Play.Get<Button>("Level" + i).enabled);
            Assert.Equal(i >= unlocked, Play.Obj("Lock" + i).activeSelf);
        }
    }

    [Fact]
    public void ChoosingALevelShowsLoadingStoresItAndStartsTheMission()
    {
        Play.Start("LevelSelection", ("UnlockedLevels", 5));
        Play.Do("wait 0.1");
        // Loading is fetched before the click because Play.Obj searches the current scene, which
        // becomes GamePlay once the level is chosen.
        GameObject loading = Play.Obj("Loading");
        // The level index is the click's argument and is stored under Levels unchanged.
        Play.Do("click LevelSelection.LevelFun 4");
        Assert.True(loading.activeSelf);
        Assert.Equal(4, PlayerPrefs.GetInt("Levels"));
        Assert.Equal("GamePlay", EngineHost.CurrentScene);

        // Play.Start resets the host, so the back button is checked on a fresh grid with no seeded
        // prefs.
        Play.Start("LevelSelection");
        Play.Do("click LevelSelection.backbtnfun");
        Assert.Equal("MainMenu", EngineHost.CurrentScene);
    }

    [Fact]
    public void TheGarageShowsBuysAndSelectsVehicles()
    {
        Play.Start("VehicleSelection", ("TotalEarning", 1500));
        Play.Do("wait 0.1");
        Assert.Equal(0f, AudioListener.volume);
        Assert.False(Play.Obj("LeftButton").activeSelf);
        Assert.True(Play.Obj("SelectButton").activeSelf);

        // Stepping right from the first vehicle shows the second vehicle and its specs and reveals
        // the left arrow; since it is not owned, Buy replaces Select.
        Play.Do("click VehicleSelection1.RightButton");
        Assert.True(Play.Obj("Vehicle2").activeSelf && Play.Obj("Specs2").activeSelf);
        Assert.False(Play.Obj("Vehicle1").activeSelf || Play.Obj("Specs1").activeSelf);
        Assert.True(Play.Obj("LeftButton").activeSelf && Play.Obj("BuyButton").activeSelf);
        Assert.False(Play.Obj("SelectButton").activeSelf);

        // Next does nothing while the shown vehicle is unowned, so the scene stays the same.
        Play.Do("click VehicleSelection1.NextButton");
        Assert.Equal("VehicleSelection", EngineHost.CurrentScene);
        Play.Do("click VehicleSelection1.BuyButton");
        Assert.True(Play.Obj("UnlockDialog").activeSelf);
        Play.Do("click VehicleSelection1.noButton");
        Assert.False(Play.Obj("UnlockDialog").activeSelf);
        Play.Do("click VehicleSelection1.BuyButton", "click VehicleSelection1.yesButton");
        Assert.True(Play.Obj("SelectButton").activeSelf);

        for (int i = 0; i < 5; i++) Play.Do("click VehicleSelection1.RightButton");
        Assert.False(Play.Obj("RightButton").activeSelf);

        // By now more than two seconds have passed since the load, and the muted garage must be
        // back at full volume.
        Play.Do("wait 2");
        Assert.Equal(1f, AudioListener.volume);
        // Going back left to the bought vehicle and pressing Next stores 1 under v and opens the
        // level grid.
        for (int i = 0; i < 5; i++) Play.Do("click VehicleSelection1.LeftButton");
        Play.Do("click VehicleSelection1.NextButton");
        Assert.Equal(1, PlayerPrefs.GetInt("v"));
        Assert.Equal("LevelSelection", EngineHost.CurrentScene);

        Play.Start("VehicleSelection");
        Play.Do("click VehicleSelection1.HomeButton");
        Assert.Equal("MainMenu", EngineHost.CurrentScene);
    }

    [Theory]
    [InlineData(1500, 500, true)]
    [InlineData(1000, 0, true)]
    [InlineData(999, 999, false)]
    public void BuyingSpendsThePriceOnlyWhenThereIsEnough(int earned, int left, bool owned)
    {
        // The second vehicle costs 1000: 1500 leaves 500, exactly 1000 leaves 0, and 999 keeps 999
        // and shows InsufficientCash instead of setting Vehicle2.
        Play.Start("VehicleSelection", ("TotalEarning", earned));
        Play.Do("click VehicleSelection1.RightButton", "click VehicleSelection1.BuyButton", "click VehicleSelection1.yesButton");
        Assert.Equal(left, PlayerPrefs.GetInt("TotalEarning"));
        Assert.Equal(owned ? 1 : 0, PlayerPrefs.GetInt("Vehicle2"));
        Assert.Equal(!owned, Play.Obj("InsufficientCash").activeSelf);
        // OK hides the cash panel in every case, including when it was never shown.
        Play.Do("click VehicleSelection1.OKButton");
        Assert.False(Play.Obj("InsufficientCash").activeSelf);
    }

    [Theory]
    [InlineData("TimeUp", "TimeUp", "FailClip", 0)]
    [InlineData("Crash", "Crash", "FailClip", 0)]
    [InlineData("LevelComplete", "LevelComplete", "SuccessClip", 500)]
    public void TheResultsScreenShowsTheOutcomeAndAddsTheEarning(string outcome, string panel, string clip, int earning)
    {
        // Prefs are seeded through a main menu start, then the outcome string is set and GameOver
        // is loaded directly, so the screen reads TotalEarning 100, the case's Earning and Time
        // 42.
        Play.Start("MainMenu", ("TotalEarning", 100), ("Earning", earning), ("Time", 42));
        PlayerPrefs.SetString("GameOver", outcome);
        EngineHost.LoadScene("GameOver");
        Play.Do("wait 0.1");
        Assert.True(Play.Obj(panel).activeSelf);
        // The interstitial must come right before the outcome sound.
        Assert.Contains("ad: interstitial\nsound: " + clip, Play.Output.Replace("\r", ""));
        Assert.Equal(100 + earning, PlayerPrefs.GetInt("TotalEarning"));
        // Both labels keep a leading space, for example " 42 Sec" and " $ 500".
        Assert.Equal(" 42 Sec", Play.Get<Text>("TimeText").text);
        Assert.Equal(" $ " + earning, Play.Get<Text>("EarningText").text);
    }

    [Theory]
    [InlineData(2, 4)]
    [InlineData(0, 3)]
    public void CompletingTheHighestUnlockedLevelUnlocksTheNext(int level, int unlocked)
    {
        // Levels is zero-based: completing level 2 with three unlocked raises the count to 4,
        // while completing level 0 leaves it at 3.
        Play.Start("MainMenu", ("UnlockedLevels", 3), ("Levels", level));
        PlayerPrefs.SetString("GameOver", "LevelComplete");
        EngineHost.LoadScene("GameOver");
        Play.Do("wait 0.1");
        Assert.Equal(unlocked, PlayerPrefs.GetInt("UnlockedLevels"));
    }

    [Theory]
    [InlineData("MenuButton", "MainMenu")]
    [InlineData("NextButton", "LevelSelection")]
    [InlineData("RestartButton", "GamePlay")]
    public void ResultButtonsShowLoadingAndLeaveWithTimeRunning(string button, string scene)
    {
        Play.Start("GameOver");
        // Time is frozen first to prove that each button sets timeScale back to 1 before leaving.
        Time.timeScale = 0f;
        GameObject loading = Play.Obj("Loading");
        Play.Do("click GameOver." + button);
        Assert.True(loading.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(scene, EngineHost.CurrentScene);
    }

    [Fact]
    public void RatingStoresTheAnswerOnlyWhenYes()
    {
        Play.Start("GameOver");
        Play.Obj("RateDialog").SetActive(true);
        // No closes the dialog without writing RateUs at all, so HasKey stays false; only Yes
        // stores 1.
        Play.Do("click GameOver.RateusNoBtn");
        Assert.False(Play.Obj("RateDialog").activeSelf);
        Assert.False(PlayerPrefs.HasKey("RateUs"));
        Play.Obj("RateDialog").SetActive(true);
        Play.Do("click GameOver.RateusYesBtn");
        Assert.False(Play.Obj("RateDialog").activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("RateUs"));
    }
}
