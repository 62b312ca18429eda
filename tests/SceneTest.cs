using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

// The stand-in keeps static state: no test runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a clean scene, empty PlayerPrefs and no input, and plays the host's part.
public abstract class SceneTest
{
    protected SceneTest()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        CrossPlatformInputManager.SetAxis("Horizontal", 0);
    }

    protected static T Find<T>(string name) where T : Component
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    protected static bool Shown(string name)
    {
        return GameObject.Find(name) != null;
    }

    protected static void Touch(string name, string other = "Player", string message = "OnTriggerEnter2D")
    {
        GameObject.Find(name).SendMessage(message, Find<Collider2D>(other));
    }
}
