// The Unity stand-in's own driver, for the host's part that Unity plays on a device: it runs
// frames (Start, Update, Invoke, coroutines, LateUpdate, scene loads), builds scenes from the
// builders registered by name, and starts afresh. Not a Unity API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Host
    {
        // Where Application.persistentDataPath points.
        public static string DataPath = Path.Combine(Path.GetTempPath(), "BirdHunting");
        public static readonly List<string> OpenedURLs = new List<string>();
        public static bool QuitRequested;
        // Axis values that Input.GetAxis reads, as a device would give them.
        public static readonly Dictionary<string, float> Axes = new Dictionary<string, float>();
        private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public const float FrameTime = 1f / 60f;

        internal class Invocation
        {
            public MonoBehaviour target;
            public string method;
            public double due;
        }

        internal static readonly List<Transform> roots = new List<Transform>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static double time;
        internal static double realTime;
        internal static int frameCount;
        internal static int loadedLevel = -1;
        internal static string loadedLevelName = "";
        private static string pendingLoad;
        private static int building;
        private static readonly List<Component> waking = new List<Component>();
        private static List<string> buildList;
        private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        // Destroys every object and clears time, settings and records, for a fresh start.
        public static void Reset(string dataPath)
        {
            foreach (Transform t in roots)
            {
                MarkDestroyed(t.gameObject);
            }
            roots.Clear();
            invokes.Clear();
            routines.Clear();
            scenes.Clear();
            Axes.Clear();
            OpenedURLs.Clear();
            QuitRequested = false;
            time = realTime = 0;
            frameCount = 0;
            loadedLevel = -1;
            loadedLevelName = "";
            pendingLoad = null;
            Time.timeScale = 1;
            Time.deltaTime = Time.unscaledDeltaTime = 0;
            Screen.sleepTimeout = 0;
            PlayerPrefs.values.Clear();
            Advertisements.Advertisement.shown.Clear();
            DataPath = dataPath;
            PreviewLabs.PlayerPrefs.Forget();
        }

        public static void AddScene(string name, Action build)
        {
            scenes[name] = build;
        }

        // Runs build with Awake and OnEnable held back until it ends, as a scene load sets every
        // field before any script wakes.
        public static void Build(Action build)
        {
            building++;
            try
            {
                build();
            }
            finally
            {
                building--;
            }
            if (building == 0)
            {
                Component[] woken = waking.ToArray();
                waking.Clear();
                foreach (Component c in woken)
                {
                    if (c && c.gameObject.activeInHierarchy)
                    {
                        Wake(c);
                    }
                }
            }
        }

        // Seconds of frames, FrameTime each.
        public static void Run(float seconds)
        {
            // The 1e-3 absorbs float error, so Run(0.5) gives 30 frames even if 0.5 / FrameTime
            // comes out just above 30.
            int frames = (int)Math.Ceiling(seconds / FrameTime - 1e-3);
            for (int i = 0; i < frames; i++)
            {
                Frame(FrameTime);
            }
        }

        /// <summary>
        /// Unlike Unity's player loop, a frame sends no FixedUpdate and does no physics or
        /// rendering.
        /// </summary>
        public static void Frame(float seconds = FrameTime)
        {
            frameCount++;
            Time.unscaledDeltaTime = seconds;
            Time.deltaTime = seconds * Time.timeScale;
            realTime += seconds;
            time += Time.deltaTime;

            List<MonoBehaviour> scripts = LiveScripts();
            foreach (MonoBehaviour mb in scripts)
            {
                if (!mb.started && Runs(mb))
                {
                    mb.started = true;
                    if (Send(mb, "Start") is IEnumerator routine)
                    {
                        mb.StartCoroutine(routine);
                    }
                }
            }
            foreach (MonoBehaviour mb in scripts)
            {
                if (mb.started && Runs(mb))
                {
                    Send(mb, "Update");
                }
            }
            foreach (Invocation call in invokes.ToArray())
            {
                if (!call.target)
                {
                    invokes.Remove(call);
                }
                else if (time >= call.due)
                {
                    invokes.Remove(call);
                    Send(call.target, call.method);
                }
            }
            StepRoutines(false);
            foreach (MonoBehaviour mb in LiveScripts())
            {
                if (mb.started && Runs(mb))
                {
                    Send(mb, "LateUpdate");
                }
            }
            StepRoutines(true);

            // The requested scene replaces the old one only here, after LateUpdate and the
            // end-of-frame coroutines. Its scripts wake now and start in the next frame.
            if (pendingLoad != null)
            {
                string name = pendingLoad;
                pendingLoad = null;
                foreach (Transform t in roots.ToArray())
                {
                    if (!t.gameObject.keep)
                    {
                        Destroy(t.gameObject);
                    }
                }
                loadedLevelName = name;
                loadedLevel = BuildList().IndexOf(name);
                // A scene that is in the build list but has no registered builder loads empty.
                if (scenes.TryGetValue(name, out Action build))
                {
                    Build(build);
                }
            }
        }

        internal static void RequestLoad(string name)
        {
            pendingLoad = name;
        }

        // The scene names of ProjectSettings/EditorBuildSettings.asset, in build order.
        internal static List<string> BuildList()
        {
            // The list is read once from the settings file beside the program and then kept. Reset
            // clears neither this list nor the method cache.
            if (buildList == null)
            {
                buildList = new List<string>();
                string file = Path.Combine(AppContext.BaseDirectory, "ProjectSettings", "EditorBuildSettings.asset");
                foreach (string line in File.ReadAllLines(file))
                {
                    string trimmed = line.Trim();
                    if (trimmed.StartsWith("path:"))
                    {
                        buildList.Add(Path.GetFileNameWithoutExtension(trimmed.Substring(5).Trim()));
                    }
                }
            }
            return buildList;
        }

        internal static IEnumerable<GameObject> AllObjects()
        {
            List<GameObject> all = new List<GameObject>();
            foreach (Transform t in roots)
            {
                AddTree(t, all);
            }
            return all;
        }

        private static void AddTree(Transform t, List<GameObject> all)
        {
            all.Add(t.gameObject);
            foreach (Transform child in t.children)
            {
                AddTree(child, all);
            }
        }

        private static List<MonoBehaviour> LiveScripts()
        {
            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (GameObject go in AllObjects())
            {
                if (go.activeInHierarchy)
                {
                    foreach (Component c in go.components)
                    {
                        if (c is MonoBehaviour mb && mb.enabled)
                        {
                            scripts.Add(mb);
                        }
                    }
                }
            }
            return scripts;
        }

        private static bool Runs(MonoBehaviour mb)
        {
            return mb && mb.enabled && mb.gameObject.activeInHierarchy;
        }

        // Awake once, then OnEnable, for a component whose object became active.
        internal static void Wake(Component c)
        {
            if (building > 0)
            {
                waking.Add(c);
                return;
            }
            if (c is MonoBehaviour mb)
            {
                if (!mb.awake)
                {
                    mb.awake = true;
                    Send(mb, "Awake");
                }
                if (mb.enabled && mb.gameObject.activeInHierarchy)
                {
                    SetLive(mb, true);
                }
            }
        }

        internal static void SetLive(MonoBehaviour mb, bool live)
        {
            if (mb.live != live)
            {
                mb.live = live;
                Send(mb, live ? "OnEnable" : "OnDisable");
            }
        }

        // An object's activity in the hierarchy changed: its scripts and its active children follow.
        internal static void Activate(GameObject go, bool active)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (active)
                {
                    Wake(c);
                }
                else if (c is MonoBehaviour mb)
                {
                    SetLive(mb, false);
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                if (child.gameObject.activeSelf)
                {
                    Activate(child.gameObject, active);
                }
            }
        }

        internal static void Destroy(GameObject go)
        {
            if (!go)
            {
                return;
            }
            if (go.activeInHierarchy)
            {
                Activate(go, false);
            }
            go.transform.Siblings().Remove(go.transform);
            MarkDestroyed(go);
        }

        private static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            foreach (Component c in go.components)
            {
                c.destroyed = true;
            }
            foreach (Transform child in go.transform.children)
            {
                MarkDestroyed(child.gameObject);
            }
        }

        // A copy of the object and its children, components with their field values, inactive
        // scripts not yet woken.
        internal static GameObject Clone(GameObject original, Transform parent)
        {
            GameObject copy = new GameObject(parent == null ? original.name + "(Clone)" : original.name);
            copy.tag = original.tag;
            copy.activeSelf = original.activeSelf;
            copy.transform.position = original.transform.position;
            copy.transform.rotation = original.transform.rotation;
            if (parent != null)
            {
                copy.transform.SetParent(parent);
            }
            foreach (Component c in original.components)
            {
                if (!(c is Transform))
                {
                    copy.components.Add(c.CloneFor(copy));
                }
            }
            foreach (Transform child in original.transform.children)
            {
                Clone(child.gameObject, copy.transform);
            }
            return copy;
        }

        internal static void Step(Coroutine c)
        {
            if (!c.routine.MoveNext())
            {
                routines.Remove(c);
                return;
            }
            c.wait = c.routine.Current;
            c.frame = frameCount;
            if (c.wait is WaitForSeconds w)
            {
                c.until = time + w.seconds;
            }
            else if (c.wait is WaitForSecondsRealtime r)
            {
                c.until = realTime + r.seconds;
            }
        }

        // Coroutines stop with their object; each resumes when what it waits for has come.
        private static void StepRoutines(bool endOfFrame)
        {
            foreach (Coroutine c in routines.ToArray())
            {
                if (!c.owner || !c.owner.gameObject.activeInHierarchy)
                {
                    routines.Remove(c);
                    continue;
                }
                bool due;
                if (c.wait is WaitForEndOfFrame)
                {
                    due = endOfFrame;
                }
                else if (endOfFrame || c.frame == frameCount)
                {
                    due = false;
                }
                else if (c.wait is WaitForSeconds)
                {
                    due = time >= c.until;
                }
                else if (c.wait is WaitForSecondsRealtime)
                {
                    due = realTime >= c.until;
                }
                else
                {
                    // Any other yield value, including null or a nested Coroutine, resumes in the
                    // next frame. Unlike in Unity, a yielded coroutine is not waited for.
                    due = true;
                }
                if (due)
                {
                    Step(c);
                }
            }
        }

        // Calls the named method as Unity sends a message: the most derived declaration wins,
        // whatever its access. Nothing happens when the script has no such method.
        internal static object Send(Component target, string name, object value = null)
        {
            MethodInfo method = Find(target.GetType(), name);
            if (method == null)
            {
                return null;
            }
            try
            {
                return method.Invoke(target, method.GetParameters().Length == 1 ? new[] { value } : null);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        private static MethodInfo Find(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found))
            {
                return found;
            }
            for (Type t = type; found == null && t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    // The first declaration found with this name and at most one parameter is
                    // used, and Send passes value to that parameter if there is one.
                    if (m.Name == name && m.GetParameters().Length <= 1)
                    {
                        found = m;
                        break;
                    }
                }
            }
            methods[(type, name)] = found;
            return found;
        }
    }
}
