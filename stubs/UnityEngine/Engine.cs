// Stand-in for the rest of the Unity engine that the game's scripts call: time, screen, log,
// random numbers, application and scene loading, settings, input, and the small components
// (Animation, AudioSource, Camera, Canvas) with only the members the scripts use.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>
        /// Host.Frame sets both values each frame from the frame length it is given, FrameTime by
        /// default, and deltaTime is also scaled by timeScale. So, unlike in Unity, they do not
        /// follow real elapsed time.
        /// </summary>
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public sealed class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        // max is excluded.
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class Application
    {
        public static int loadedLevel
        {
            get { return Host.loadedLevel; }
        }

        public static string loadedLevelName
        {
            get { return Host.loadedLevelName; }
        }

        public static string persistentDataPath
        {
            get { return Host.DataPath; }
        }

        // The scene loads at the end of the frame; one missing from the build list does not load.
        public static void LoadLevel(string name)
        {
            if (!Host.BuildList().Contains(name))
            {
                Debug.Log("Error: scene '" + name + "' is not in the build settings and cannot be loaded.");
                return;
            }
            Host.RequestLoad(name);
        }

        public static void LoadLevel(int index)
        {
            if (index < 0 || index >= Host.BuildList().Count)
            {
                Debug.Log("Error: no scene at build index " + index + " in the build settings.");
                return;
            }
            Host.RequestLoad(Host.BuildList()[index]);
        }

        /// <summary>
        /// Only records the URL in Host.OpenedURLs; unlike in Unity, nothing is opened.
        /// </summary>
        public static void OpenURL(string url)
        {
            Host.OpenedURLs.Add(url);
        }

        /// <summary>
        /// Only sets Host.QuitRequested; unlike a Unity player, the program keeps running.
        /// </summary>
        public static void Quit()
        {
            Host.QuitRequested = true;
        }
    }

    // Unity's own settings store, kept in memory here.
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }
    }

    public static class Input
    {
        /// <summary>
        /// Returns the value set in Host.Axes, or 0 for any other name, whereas Unity throws for an
        /// axis that is not defined in the input settings.
        /// </summary>
        public static float GetAxis(string axisName)
        {
            return Host.Axes.TryGetValue(axisName, out float v) ? v : 0;
        }
    }

    public enum AndroidActivityIndicatorStyle
    {
        DontShow = -1,
        Large = 0,
        InversedLarge = 1,
        Small = 2,
        InversedSmall = 3
    }

    // There is no device spinner here.
    public static class Handheld
    {
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
        {
        }

        public static void StartActivityIndicator()
        {
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white { get { return new Color(1, 1, 1, 1); } }
        public static Color grey { get { return new Color(0.5f, 0.5f, 0.5f, 1); } }
    }

    public class Collision
    {
        public Collision(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; private set; }
    }

    // Plays one clip at a time; a clip plays for the length in clipLengths, or on and on when
    // none is given.
    public class Animation : Behaviour
    {
        public readonly Dictionary<string, float> clipLengths = new Dictionary<string, float>();
        private string clip;
        private double started;

        /// <summary>
        /// fadeLength is ignored. The new clip replaces the old one at once, with no blending, and
        /// its length is timed in scaled time.
        /// </summary>
        public void CrossFade(string animation, float fadeLength = 0.3f)
        {
            if (IsPlaying(animation))
            {
                return;
            }
            clip = animation;
            started = Host.time;
        }

        public bool IsPlaying(string name)
        {
            return clip == name && (!clipLengths.TryGetValue(name, out float length) || Host.time - started < length);
        }
    }

    public class AudioSource : Behaviour
    {
        public bool mute;
    }

    public class Camera : Behaviour
    {
        // The first active camera tagged MainCamera.
        public static Camera main
        {
            get
            {
                foreach (Camera cam in Object.FindObjectsOfType<Camera>())
                {
                    if (cam.enabled && cam.tag == "MainCamera")
                    {
                        return cam;
                    }
                }
                return null;
            }
        }
    }

    public enum RenderMode
    {
        ScreenSpaceOverlay,
        ScreenSpaceCamera,
        WorldSpace
    }

    public class Canvas : Behaviour
    {
        public RenderMode renderMode;
        public Camera worldCamera;
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal object wait;
        internal int frame;
        internal double until;
    }

    // Scaled time.
    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class WaitForSecondsRealtime
    {
        internal readonly float seconds;

        public WaitForSecondsRealtime(float time)
        {
            seconds = time;
        }
    }

    public class WaitForEndOfFrame
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Application.LoadLevel(sceneName);
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            Application.LoadLevel(sceneBuildIndex);
        }
    }
}
