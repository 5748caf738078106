// Stand-in for UnityEngine's runtime services (Time, Input, Screen, Application, Debug,
// PlayerPrefs, SceneManagement): plain versions driven by Engine's frame loop. The setters that
// feed input stand for the player's device.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float time { get; private set; }

        internal static void Advance(float seconds)
        {
            unscaledDeltaTime = seconds;
            deltaTime = seconds * timeScale;
            time += deltaTime;
        }

        internal static void Reset()
        {
            timeScale = 1f;
            deltaTime = unscaledDeltaTime = time = 0f;
        }
    }

    public static class Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();
        public static Vector3 mousePosition;

        /// <summary>
        /// An axis that was never set gives 0 here, while Unity throws an ArgumentException for an
        /// axis that its input settings do not define.
        /// </summary>
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var v) ? v : 0f;
        public static bool GetButtonDown(string buttonName) => down.Contains(buttonName);
        public static bool GetButtonUp(string buttonName) => up.Contains(buttonName);
        public static bool GetMouseButtonDown(int button) => down.Contains(MouseButton(button));
        public static bool GetMouseButton(int button) => held.Contains(MouseButton(button));

        public static void SetAxis(string axisName, float value) => axes[axisName] = value;

        // Down and Up hold until the end of the next frame.
        public static void PressButton(string buttonName)
        {
            if (held.Add(buttonName)) down.Add(buttonName);
        }

        public static void ReleaseButton(string buttonName)
        {
            if (held.Remove(buttonName)) up.Add(buttonName);
        }

        public static void PressMouseButton(int button) => PressButton(MouseButton(button));
        public static void ReleaseMouseButton(int button) => ReleaseButton(MouseButton(button));
        static string MouseButton(int button) => "mouse " + button;

        internal static void EndFrame()
        {
            down.Clear();
            up.Clear();
        }

        internal static void Reset()
        {
            axes.Clear();
            held.Clear();
            EndFrame();
            mousePosition = Vector3.zero;
        }
    }

    public static class Screen
    {
        public static int width = 1920, height = 1080;
    }

    public static class Application
    {
        public static bool isPlaying => true;
        public static int targetFrameRate = -1;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory for the life of the process, while Unity's PlayerPrefs keep
        /// them between runs.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out var v) ? v : defaultValue;
        public static void SetInt(string key, int value) => ints[key] = value;
        internal static void DeleteAll() => ints.Clear();
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        public static int sceneCountInBuildSettings = 1;
        static int activeIndex;

        public static Scene GetActiveScene() => new Scene { buildIndex = activeIndex };

        // The objects of the old scene go at the end of the frame, but for those kept with
        // DontDestroyOnLoad.
        public static void LoadScene(int sceneBuildIndex)
        {
            if (sceneBuildIndex < 0 || sceneBuildIndex >= sceneCountInBuildSettings)
                throw new ArgumentException("Scene with build index " + sceneBuildIndex + " is not in the build.");
            Engine.UnloadScene();
            activeIndex = sceneBuildIndex;
        }

        internal static void Reset()
        {
            sceneCountInBuildSettings = 1;
            activeIndex = 0;
        }
    }
}
