// A plain stand-in for the engine (UnityEngine), not the engine itself: the host loop that runs a
// frame, the clock, the screen and input values that the host sets, and the application services.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Host
    {
        // The scene's objects, in the order they were made.
        public static readonly List<GameObject> Objects = new List<GameObject>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static int s_FrameCount;

        // One frame: Start once for new behaviours, Update, coroutines, LateUpdate, OnGUI, then
        // the coroutines waiting for the end of the frame. Active objects only.
        public static void RunFrame(float deltaTime)
        {
            s_FrameCount++;
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            Input.NextFrame();
            Application.NextFrame();

            foreach (MonoBehaviour behaviour in ActiveBehaviours())
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.SendMessage("Start");
                }
            }
            Send("Update");
            foreach (Coroutine coroutine in s_Coroutines.ToArray())
            {
                // A coroutine whose object is inactive is only skipped here and resumes later,
                // unlike Unity, which stops it when the object is deactivated.
                if (!coroutine.atEndOfFrame && coroutine.resumeFrame <= s_FrameCount && coroutine.resumeTime <= Time.time && coroutine.owner.gameObject.activeSelf)
                    Step(coroutine);
            }
            Send("LateUpdate");
            GUI.calls.Clear();
            // OnGUI runs once a frame here, unlike Unity, which calls it for each GUI event,
            // layout and repaint included.
            Send("OnGUI");
            foreach (Coroutine coroutine in s_Coroutines.ToArray())
            {
                if (coroutine.atEndOfFrame)
                {
                    coroutine.atEndOfFrame = false;
                    Step(coroutine);
                }
            }
        }

        // Destroys the scene's objects and empties the clock, the input and what was drawn, as
        // loading a new scene would.
        public static void Clear()
        {
            foreach (GameObject gameObject in Objects)
            {
                gameObject.destroyed = true;
                foreach (Component component in gameObject.components)
                    component.destroyed = true;
            }
            Objects.Clear();
            s_Coroutines.Clear();
            Time.time = 0;
            Time.deltaTime = 0;
            Input.mousePosition = Vector3.zero;
            Input.acceleration = Vector3.zero;
            Input.leftButtonHeld = false;
            Input.keysHeld.Clear();
            Input.touches = new Touch[0];
            Input.NextFrame();
            GUI.calls.Clear();
            Application.openedURLs.Clear();
            Application.loadedLevelName = string.Empty;
            Application.loading.Clear();
        }

        static void Send(string message)
        {
            foreach (MonoBehaviour behaviour in ActiveBehaviours())
                behaviour.SendMessage(message);
        }

        static List<MonoBehaviour> ActiveBehaviours()
        {
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject gameObject in Objects.ToArray())
            {
                // Only the object's own active flag counts here; Unity also skips disabled
                // behaviours and objects under an inactive parent.
                if (!gameObject.activeSelf)
                    continue;
                foreach (Component component in gameObject.components)
                {
                    MonoBehaviour behaviour = component as MonoBehaviour;
                    if (behaviour != null)
                        behaviours.Add(behaviour);
                }
            }
            return behaviours;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, string methodName, IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine();
            coroutine.owner = owner;
            coroutine.methodName = methodName;
            coroutine.routine = routine;
            s_Coroutines.Add(coroutine);
            Step(coroutine);
            return coroutine;
        }

        internal static void StopCoroutine(MonoBehaviour owner, string methodName)
        {
            s_Coroutines.RemoveAll(c => c.owner == owner && c.methodName == methodName);
        }

        // Runs the coroutine to its next yield and notes when it resumes.
        static void Step(Coroutine coroutine)
        {
            if (!coroutine.routine.MoveNext())
            {
                s_Coroutines.Remove(coroutine);
                return;
            }
            object yielded = coroutine.routine.Current;
            coroutine.resumeFrame = s_FrameCount + 1;
            coroutine.resumeTime = 0;
            // Any other yielded value, a nested coroutine or AsyncOperation included, waits just
            // one frame here, unlike Unity, which waits for it to finish.
            if (yielded is WaitForSeconds)
                coroutine.resumeTime = Time.time + ((WaitForSeconds)yielded).seconds;
            else if (yielded is WaitForEndOfFrame)
                coroutine.atEndOfFrame = true;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public static class Screen
    {
        public static int width = 640;
        public static int height = 960;
    }

    public static class Input
    {
        static bool s_WasHeld;
        static bool s_WentDown;

        // Set by the host.
        public static Vector3 acceleration;
        public static Vector3 mousePosition;
        public static bool leftButtonHeld;
        public static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();
        public static Touch[] touches = new Touch[0];

        /// <summary>
        /// Only button 0 can report held here; Unity also reports the right and middle buttons.
        /// </summary>
        public static bool GetMouseButton(int button) { return button == 0 && leftButtonHeld; }

        // True in the frame the button went down.
        public static bool GetMouseButtonDown(int button) { return button == 0 && s_WentDown; }

        public static bool GetKey(KeyCode key) { return keysHeld.Contains(key); }

        internal static void NextFrame()
        {
            s_WentDown = leftButtonHeld && !s_WasHeld;
            s_WasHeld = leftButtonHeld;
        }
    }

    public class AsyncOperation
    {
        internal string levelName;
        internal int framesLoaded;

        public float progress { get; internal set; }
    }

    public static class Application
    {
        const int FramesToLoad = 10;
        internal static readonly List<AsyncOperation> loading = new List<AsyncOperation>();

        public static int targetFrameRate;
        public static string loadedLevelName = string.Empty;
        public static readonly List<string> openedURLs = new List<string>();

        // No browser: the address is recorded and logged.
        public static void OpenURL(string url)
        {
            openedURLs.Add(url);
            Debug.Log("Application.OpenURL: " + url);
        }

        // Progress rises from 0 over the next frames; at 1 the level counts as loaded. No scene
        // is read, so nothing else appears.
        public static AsyncOperation LoadLevelAsync(string levelName)
        {
            AsyncOperation operation = new AsyncOperation();
            operation.levelName = levelName;
            loading.Add(operation);
            return operation;
        }

        internal static void NextFrame()
        {
            foreach (AsyncOperation operation in loading.ToArray())
            {
                operation.framesLoaded++;
                operation.progress = Math.Min(1f, operation.framesLoaded / (float)FramesToLoad);
                if (operation.progress >= 1f)
                {
                    // Only the name changes and the scene's objects stay, unlike Unity, which
                    // destroys them on a single-mode load.
                    loadedLevelName = operation.levelName;
                    loading.Remove(operation);
                }
            }
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }

        public static void LogError(object message) { Console.Error.WriteLine(message); }
    }
}
