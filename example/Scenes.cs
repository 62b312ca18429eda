/*
 * The host's part of the four scenes, as Unity would load them from the scene files: the objects
 * with the names, tags and fields that the scripts look up. The game's logic stays in src/.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// This holds the name of the scene whose objects exist. Follow compares against it so that
    /// each load is built only once.
    /// </summary>
    static string built;

    public static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        // LoadScene has already removed the old objects and set the active name, so Build fills an
        // empty scene.
        Build(scene);
    }

    // Builds the active scene's objects when a script has loaded another scene.
    public static void Follow()
    {
        if (SceneManager.GetActiveScene().name != built)
            Build(SceneManager.GetActiveScene().name);
    }

    static void Build(string scene)
    {
        // This is recorded before any object is built, so a later Follow sees this scene as done.
        built = scene;
        if (scene == "Opening")
            new GameObject("Opening").AddComponent<OpeningSceneClicked>();
        if (scene == "MainMenu")
            new GameObject("MainMenu").AddComponent<MainMenuScript>();
        if (scene == "MainMenu2")
            LevelSelect();
        if (scene == "Level01")
            Level();
        // Loaded is raised only after every object exists, so sceneLoaded handlers can find what
        // they look up.
        Engine.Loaded();
    }

    static void LevelSelect()
    {
        // Locks exist for levels 2 to 10 only, each tagged with its own name; level 1 never has
        // one.
        for (int n = 2; n <= 10; n++)
            new GameObject("Lock" + n) { tag = "Lock" + n };
        new GameObject("LevelSystem").AddComponent<LevelSystem>();
        ScoreMonitorScriptMainMenu monitor = new GameObject("ScoreMonitor").AddComponent<ScoreMonitorScriptMainMenu>();
        for (int n = 1; n <= 10; n++)
            typeof(ScoreMonitorScriptMainMenu).GetField("level" + n).SetValue(monitor, new GameObject("Level" + n + "Time").AddComponent<Text>());
    }

    static void Level()
    {
        foreach (string tag in new[] { "RunAudio", "Jump", "Death2", "Dash", "Shield" })
            new GameObject(tag + "Audio") { tag = tag }.AddComponent<AudioSource>();
        GameObject manager = new GameObject("HealthManager") { tag = "HealthManager" };
        // The object tagged HealthManager carries both the mana and the health scripts.
        manager.AddComponent<ManaInternal>();
        manager.AddComponent<HealthManager>();
        new GameObject("ManaImage").AddComponent<Image>();
        new GameObject("ManaText").AddComponent<Text>();

        // The blood prefab: an inactive object, out of play, that Instantiate clones.
        GameObject blood = new GameObject("Blood");
        blood.AddComponent<DestroyBlod>();
        // Being inactive, the prefab is skipped by Find, and Engine runs none of its messages.
        // Only its active clones play.
        blood.SetActive(false);

        GameObject player = new GameObject("Player") { tag = "Player" };
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Collider2D>();
        PlayerController controller = player.AddComponent<PlayerController>();
        controller.playerAnim = player.AddComponent<Animator>();
        controller.shield = new GameObject("PlayerShield");
        controller.torso = new GameObject("Torso").transform;
        // The blood appears at the torso, so this y of 1 is what the spike test reads back from
        // the clone.
        controller.torso.position = new Vector3(0, 1, 0);
        controller.blood = blood;

        new GameObject("Score").AddComponent<ScoreScript>().scoreDisplay = new GameObject("ScoreText").AddComponent<Text>();
        GameObject panel = new GameObject("PausePanel");
        // The panel starts hidden, so Find("PausePanel") gives null until the pause button shows
        // it.
        panel.SetActive(false);
        new GameObject("PauseMenu").AddComponent<PauseMenuScript>().pauseMenuPanel = panel;
        for (int n = 1; n <= 7; n++)
        {
            GameObject mana = new GameObject("Mana" + n);
            // Each pickup's mana field points at its own object, so touching it hides that same
            // pickup.
            mana.AddComponent<ManaScript>().mana = mana;
        }
        new GameObject("Spike").AddComponent<SpikeScript>();
    }
}
