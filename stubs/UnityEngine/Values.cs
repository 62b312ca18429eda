/*
 * Stand-in for the Unity engine's value types and static services that the scripts use: Vector2,
 * Vector3, Quaternion, Mathf, Time, PlayerPrefs (in memory), Application and SceneManager.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 zero => new Vector2(0, 0);
        public static Vector2 up => new Vector2(0, 1);
        public static Vector2 right => new Vector2(1, 0);
        public static Vector2 left => new Vector2(-1, 0);

        public static Vector2 operator *(Vector2 a, float d)
        {
            return new Vector2(a.x * d, a.y * d);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public static class Mathf
    {
        public static float Max(float a, float b)
        {
            return Math.Max(a, b);
        }

        public static float Min(float a, float b)
        {
            return Math.Min(a, b);
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float fixedDeltaTime = 0.02f;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public static float GetFloat(string key)
        {
            return floats.TryGetValue(key, out float value) ? value : 0f;
        }

        public static void SetFloat(string key, float value)
        {
            floats[key] = value;
        }

        public static void DeleteAll()
        {
            floats.Clear();
        }
    }

    public static class Application
    {
        // Raised by Quit, for the host.
        public static event Action quitting;

        /// <summary>
        /// Quit only raises quitting here and the process goes on, whereas a built Unity player
        /// shuts down.
        /// </summary>
        public static void Quit()
        {
            quitting?.Invoke();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public enum LoadSceneMode
    {
        Single
    }

    public static class SceneManager
    {
        static string activeScene = "";

        // Raised through Engine.Loaded once the host has built the loaded scene.
        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        internal static void Loaded()
        {
            sceneLoaded?.Invoke(GetActiveScene(), LoadSceneMode.Single);
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = activeScene };
        }

        // Every object that DontDestroyOnLoad does not keep leaves; the host builds the new scene.
        public static void LoadScene(string sceneName)
        {
            // The old objects go and the active name changes within this call, while Unity
            // completes a LoadScene only at the next frame.
            Engine.Unload();
            activeScene = sceneName;
        }
    }
}
