// A plain stand-in for the Unity engine, not Unity: its UI parts, scene manager and ad network.
// It draws and plays nothing.
using System;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color = Color.white;
    }

    /// <summary>The value is always held between minValue and maxValue, as the engine does.</summary>
    public class Slider : Behaviour
    {
        float min, max = 1f, current;
        public float minValue { get { return min; } set { min = value; this.value = current; } }
        public float maxValue { get { return max; } set { max = value; this.value = current; } }
        public float value { get { return current; } set { current = Math.Clamp(value, min, Math.Max(min, max)); } }
    }

    public class Toggle : Behaviour
    {
        public bool isOn = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        static Scene active;

        /// <summary>The stand-in's own hook: the start program sets the named scene's objects up.</summary>
        public static Action<string> setUp;

        public static Scene GetActiveScene() { return active; }

        /// <summary>Removes every object and sets the named scene up again.</summary>
        public static void LoadScene(string sceneName)
        {
            Engine.Clear();
            active = new Scene { name = sceneName };
            setUp(sceneName);
        }
    }
}

namespace UnityEngine.Advertisements
{
    /// <summary>A plain stand-in ad network: ready and watched to the end unless told otherwise; it prints what it shows.</summary>
    public static class Advertisement
    {
        public static bool ready = true;
        public static ShowResult result = ShowResult.Finished;

        public static bool IsReady(string placementId) { return ready; }

        public static void Show(string placementId) { Console.WriteLine("ad shown: " + placementId); }

        /// <summary>Shows the ad, then hands its end to the callback.</summary>
        public static void Show(string placementId, ShowOptions options)
        {
            Show(placementId);
            options.resultCallback(result);
        }
    }

    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }
}
