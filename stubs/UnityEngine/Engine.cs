// Stand-in for the Unity player's frame loop, which exists only outside Unity: Frame() plays one
// frame of every script (Start, FixedUpdate, Update, then due destroys) and Reset() clears the
// scene, time, input and prefs for a fresh start. Messages are found by name on the runtime type
// and its base classes, private ones too; the most derived one wins.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        /// <summary>Every object in the scene, in the order it was made.</summary>
        public static IReadOnlyList<GameObject> scene => objects;
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<(Object target, float due)> pendingDestroys = new List<(Object, float)>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Plays one frame of the given length in seconds (before timeScale).</summary>
        public static void Frame(float seconds = 1f / 60f)
        {
            Time.Advance(seconds);
            foreach (var b in behaviours.ToArray())
                if (b.isActiveAndEnabled && b.awoken && !b.started)
                {
                    b.started = true;
                    Send(b, "Start");
                }
            foreach (var message in new[] { "FixedUpdate", "Update" })
                foreach (var b in behaviours.ToArray())
                    if (b.started && b.isActiveAndEnabled) Send(b, message);
            DestroyDue(Time.time);
            Input.EndFrame();
        }

        /// <summary>Plays frames until the given seconds of game time have passed.</summary>
        public static void Run(float seconds, float frame = 1f / 60f)
        {
            for (var t = 0f; t < seconds - 1e-4f; t += frame) Frame(frame);
        }

        /// <summary>The editor's message after an edit in the inspector.</summary>
        public static void Validate(MonoBehaviour behaviour) => Send(behaviour, "OnValidate");

        static bool resetting;

        public static void Reset()
        {
            resetting = true;
            foreach (var go in objects.ToArray()) DestroyNow(go);
            resetting = false;
            objects.Clear();
            behaviours.Clear();
            pendingDestroys.Clear();
            Time.Reset();
            Input.Reset();
            PlayerPrefs.DeleteAll();
            Screen.width = 1920;
            Screen.height = 1080;
            Application.targetFrameRate = -1;
            SceneManager.Reset();
        }

        internal static void Send(Behaviour target, string message)
        {
            var method = Find(target.GetType(), message);
            if (method == null) return;
            try { method.Invoke(target, null); }
            // While the whole scene is torn down, a script's OnDestroy may fail on what is already gone.
            catch (TargetInvocationException e) when (!resetting) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
            catch (TargetInvocationException) { }
        }

        static MethodInfo Find(Type type, string message)
        {
            if (messages.TryGetValue((type, message), out var found)) return found;
            for (var t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
                found = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly,
                    null, Type.EmptyTypes, null);
            return messages[(type, message)] = found;
        }

        internal static void Destroy(Object target, float delay)
        {
            if (target == null) return;
            pendingDestroys.Add((target, Time.time + delay));
        }

        internal static void DestroyDue(float now)
        {
            while (true)
            {
                var due = pendingDestroys.FindIndex(p => p.due <= now + 1e-4f);
                if (due < 0) return;
                var target = pendingDestroys[due].target;
                pendingDestroys.RemoveAt(due);
                DestroyNow(target);
            }
        }

        internal static void UnloadScene()
        {
            foreach (var go in objects.Where(o => !o.dontDestroyOnLoad && o.transform.parent == null).ToArray())
                Destroy(go, 0);
        }

        static void DestroyNow(Object target)
        {
            if (target == null) return;
            if (target is GameObject go)
            {
                foreach (var child in objects.Where(o => o.transform.parent == go.transform).ToArray())
                    DestroyNow(child);
                foreach (var c in go.components.ToArray())
                    if (!(c is Transform)) DestroyNow(c);
                go.destroyed = true;
                go.transform.destroyed = true;
                objects.Remove(go);
                return;
            }
            var component = (Component)target;
            if (component is Behaviour b && b.awoken)
            {
                if (b.isActiveAndEnabled) Send(b, "OnDisable");
                Send(b, "OnDestroy");
            }
            component.destroyed = true;
            component.gameObject.components.Remove(component);
            if (component is MonoBehaviour m) behaviours.Remove(m);
        }
    }
}
