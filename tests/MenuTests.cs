/*
 * These tests walk the menu scenes: the opening, the main menu, level select with its locks and
 * best times, the pause menu, and the timed return to the main menu after the last level. Progress
 * is kept in PlayerPrefs under levelFinishedCount and scoreForLevelN, and level select reads it
 * whenever it is built. Scene changes are checked through the active scene's name right after a
 * click.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
    static string Scene => SceneManager.GetActiveScene().name;

    [Fact]
    public void OpeningStoresRunOnceAndClickLoadsMainMenu()
    {
        Scenes.Load("Opening");
        Engine.Step();
        // The opening writes RunOnce as 1, while the first level seeds it as 200.
        Assert.Equal(1f, PlayerPrefs.GetFloat("RunOnce"));

        Find<OpeningSceneClicked>("Opening").Clicked();
        Assert.Equal("MainMenu", Scene);
    }

    [Fact]
    public void MainMenuStartsLevelSelectAndExitQuits()
    {
        bool quit = false;
        System.Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        Scenes.Load("MainMenu");
        Engine.Step();

        // Exit calls Application.Quit, which this test sees through the quitting event.
        Find<MainMenuScript>("MainMenu").OnExitButton();
        Application.quitting -= onQuit;
        Assert.True(quit);
        Find<MainMenuScript>("MainMenu").OnStartButton();
        Assert.Equal("MainMenu2", Scene);
    }

    [Fact]
    public void LevelSelectOpensEveryLevelUpToTheFinishedCountPlusOne()
    {
        PlayerPrefs.SetFloat("levelFinishedCount", 2);
        Scenes.Load("MainMenu2");
        Engine.Step();

        Assert.False(Shown("Lock2"));
        Assert.False(Shown("Lock3"));
        // A finished count of 2 opens levels 1 to 3, so only the locks from level 4 up stay shown.
        Assert.True(Shown("Lock4"));
        Find<LevelSystem>("LevelSystem").Level3Clicked();
        Assert.Equal("Level03", Scene);
    }

    [Fact]
    public void FreshLevelSelectOpensOnlyLevel1()
    {
        Scenes.Load("MainMenu2");
        Engine.Step();
        LevelSystem levels = Find<LevelSystem>("LevelSystem");

        levels.Level2Clicked();
        // Level 2 is locked on a fresh start, so the click leaves the scene unchanged.
        Assert.Equal("MainMenu2", Scene);
        levels.Level1Clicked();
        Assert.Equal("Level01", Scene);
    }

    [Fact]
    public void FinishedLevelOpensTheNextOnTheNextVisit()
    {
        Scenes.Load("MainMenu2");
        Engine.Step();
        LevelSystem levels = Find<LevelSystem>("LevelSystem");
        levels.Level1Clicked();
        Scenes.Follow();
        Engine.Step();

        levels.Level1Finished();
        Find<PauseMenuScript>("PauseMenu").MainMenuClicked();
        Scenes.Follow();
        Engine.Step();
        Assert.False(Shown("Lock2"));
        Assert.True(Shown("Lock3"));
        // The level select kept from the first visit reads the progress again.
        levels.Level2Clicked();
        Assert.Equal("Level02", Scene);

        levels.Level5Finished();
        levels.Level1Finished();
        // Finishing level 5 raises the count to 5, and a later finish of level 1 leaves it at 5.
        Assert.Equal(5f, PlayerPrefs.GetFloat("levelFinishedCount"));
    }

    [Fact]
    public void LevelSelectShowsSavedBestTimesUnder800()
    {
        PlayerPrefs.SetFloat("scoreForLevel1", 42.5f);
        PlayerPrefs.SetFloat("scoreForLevel2", 1000);
        PlayerPrefs.SetFloat("scoreForLevel10", 12);
        Scenes.Load("MainMenu2");
        Engine.Step();

        Assert.Equal("42.50", Find<Text>("Level1Time").text);
        // A saved 1000 is at or above 800, so this label stays unset, while 42.5 shows as "42.50".
        Assert.Null(Find<Text>("Level2Time").text);
        Assert.Equal("12.00", Find<Text>("Level10Time").text);
    }

    [Fact]
    public void PauseMenuStopsTimeAndLeadsBackToLevelSelect()
    {
        Scenes.Load("Level01");
        PauseMenuScript pause = Find<PauseMenuScript>("PauseMenu");

        pause.PauseButtonClicked();
        Assert.True(Shown("PausePanel"));
        Assert.Equal(0f, Time.timeScale);
        pause.ResumeGameClicked();
        Assert.False(Shown("PausePanel"));
        Assert.Equal(1f, Time.timeScale);
        pause.PauseButtonClicked();
        pause.MainMenuClicked();
        // Leaving by the main-menu button restores a time scale of 1, even though the game was
        // paused.
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal("MainMenu2", Scene);
    }

    [Fact]
    public void GameEndsWithMainMenuAfter23Seconds()
    {
        SceneManager.LoadScene("Level10");
        new GameObject("Finish").AddComponent<FinishGameScript>();

        // 1140 frames are 22.8 scaled seconds, still in Level10. The next 20 frames pass 23 s and
        // load MainMenu.
        Engine.Step(1140);
        Assert.Equal("Level10", Scene);
        Engine.Step(20);
        Assert.Equal("MainMenu", Scene);
    }

    [Fact]
    public void GameNeverEndsWhileTimeIsStopped()
    {
        SceneManager.LoadScene("Level10");
        new GameObject("Finish").AddComponent<FinishGameScript>();
        Time.timeScale = 0;

        // With a time scale of 0, scaled time never advances, so the 23 s wait is never due.
        Engine.Step(2000);
        Assert.Equal("Level10", Scene);
    }
}
