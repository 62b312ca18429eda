/*
 * The start: plays one pass through the game as a player would, on the engine stand-in, and
 * prints after each step what the screen would show. Every value is computed by the scripts.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public static class Program
{
    /// <summary>
    /// The pass goes through the scenes in the order a player meets them: Opening, then MainMenu,
    /// then MainMenu2 for level select, then Level01. Each step relies on the scene that the step
    /// before it left active.
    /// </summary>
    public static void Main()
    {
        Scenes.Load("Opening");
        Play("opening", null);
        Play("click the opening", () => Find<OpeningSceneClicked>("Opening").Clicked());
        Play("start", () => Find<MainMenuScript>("MainMenu").OnStartButton());
        Play("level 1", () => Find<LevelSystem>("LevelSystem").Level1Clicked());
        PlayerController player = Find<PlayerController>("Player");
        // Setting the axis alone does not make a dash possible. The tests show that a dash also
        // needs RightArrowClicked, so both are set here and then held for 30 frames.
        Play("hold right", () => { CrossPlatformInputManager.SetAxis("Horizontal", 1); player.RightArrowClicked(); }, 30);
        // Two pickups give 20 mana, which the dash on the next step spends.
        Play("take mana twice", () => TakeMana(1, 2));
        // With 0 frames, Engine.Step runs nothing, so the printed line shows only what the dash
        // click left behind.
        Play("dash, before the next frame", player.DashClicked, 0);
        // Mana3 to Mana7 give 50 mana, which the shield on the next step spends in full.
        Play("take mana five times", () => TakeMana(3, 7));
        Play("shield", player.ShieldClicked);
        Play("touch the spike with the shield", () => Touch("Spike"));
        // The score timer stands still during these 50 paused frames, and it runs again after
        // resume.
        Play("pause", () => Pause(true), 50);
        Play("resume", () => Pause(false), 50);
        Play("reach the end", () => { Find<ScoreScript>("Score").LevelFinished(); Find<LevelSystem>("LevelSystem").Level1Finished(); }, 50);
        // The pause menu is opened first, because its main-menu button sits on the pause panel.
        Play("back to the level select", () => { Pause(true); Find<PauseMenuScript>("PauseMenu").MainMenuClicked(); });
        Play("level 1 again", () => Find<LevelSystem>("LevelSystem").Level1Clicked());
        // The second run starts without a shield, so this touch kills the player and the line
        // shows the blood.
        Play("touch the spike without the shield", () => Touch("Spike"));
    }

    /// <summary>
    /// GameObject.Find skips inactive objects, so a hidden or absent name gives null, and
    /// GetComponent then throws.
    /// </summary>
    static T Find<T>(string name) where T : Component
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    static string Show(string name)
    {
        return GameObject.Find(name).GetComponent<Text>().text;
    }

    // The player's collider enters the named object's trigger.
    static void Touch(string name)
    {
        // The player's collider is the argument, because the trigger scripts ignore any other
        // collider.
        GameObject.Find(name).SendMessage("OnTriggerEnter2D", Find<Collider2D>("Player"));
    }

    static void TakeMana(int first, int last)
    {
        // The range is inclusive, so TakeMana(1, 2) touches Mana1 and Mana2.
        for (int n = first; n <= last; n++)
            Touch("Mana" + n);
    }

    // The pause menu's buttons call both scripts.
    static void Pause(bool on)
    {
        if (on)
        {
            Find<PauseMenuScript>("PauseMenu").PauseButtonClicked();
            Find<ScoreScript>("Score").PauseMenuOn();
        }
        else
        {
            Find<PauseMenuScript>("PauseMenu").ResumeGameClicked();
            Find<ScoreScript>("Score").PauseMenuOff();
        }
    }

    /// <summary>
    /// Each step runs in a fixed order: the click, then Follow builds a scene the click may have
    /// loaded, then the frames run, and only then is the screen read.
    /// </summary>
    static void Play(string step, Action click, int frames = 1)
    {
        click?.Invoke();
        Scenes.Follow();
        Engine.Step(frames);
        string scene = SceneManager.GetActiveScene().name;
        string screen = "";
        if (scene == "MainMenu2")
        {
            // Enumerable.Range(2, 9) gives 2 to 10. A lock hidden by SetActive(false) is not
            // found, so only the locked levels are listed.
            screen = ", locks shown on levels " + string.Join(" ", Enumerable.Range(2, 9).Where(n => GameObject.Find("Lock" + n) != null))
                + ", best times: " + string.Join(" ", Enumerable.Range(1, 10).Where(n => Show("Level" + n + "Time") != null).Select(n => "level " + n + " " + Show("Level" + n + "Time")));
        }
        if (scene == "Level01")
        {
            Vector2 velocity = Find<Rigidbody2D>("Player").velocity;
            screen = ", score " + Show("ScoreText") + ", mana " + Show("ManaText")
                + ", shield " + (GameObject.Find("PlayerShield") != null ? "shown" : "hidden")
                + ", pause menu " + (GameObject.Find("PausePanel") != null ? "shown" : "hidden")
                + ", player velocity (" + velocity.x + ", " + velocity.y + ")"
                + (Find<PlayerController>("Player").played ? ", player dead, blood " + (GameObject.Find("Blood(Clone)") != null ? "shown" : "gone") : "");
        }
        Console.WriteLine(step + ": scene " + scene + screen);
    }
}
