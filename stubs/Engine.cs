// Stand-in for the Unity player's own loop, which the start (example/) and the tests drive: it loads a scene
// built in code, runs frames on game time (Update, Invoke, InvokeRepeating, coroutines) and holds keys down.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        public const float Step = 0.05f;
        public static readonly List<GameObject> Objects = new List<GameObject>();
        public static bool Loading, Quitting;
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        static readonly List<(MonoBehaviour owner, float due, Action run)> timers = new List<(MonoBehaviour, float, Action)>();

        // As when Unity loads a scene: build creates and wires every object before the first Awake.
        public static void Load(Action build)
        {
            Loading = true;
            build();
            Loading = false;
            foreach (GameObject go in Objects.ToArray()) if (go.activeSelf) go.Wake();
        }

        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            Behaviour[] all = Objects.SelectMany(go => go.Behaviours()).ToArray();
            foreach (Behaviour b in all) if (b.live && !b.started) { b.started = true; b.Call("Start"); }
            foreach (Behaviour b in all) if (b.live && b.started) b.Call("Update");
            foreach (var timer in timers.ToArray())
            {
                if (timer.due > Time.time) continue;
                timers.Remove(timer);
                if (!timer.owner.gameObject.destroyed) timer.run();
            }
            keys.Clear();
        }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / Step); i > 0; i--) Frame(Step);
        }

        // The key is down for one frame.
        public static void Press(KeyCode key)
        {
            keys.Add(key);
            Frame(Step);
        }

        // A new start of the player: no objects, timers or keys, game time at zero.
        public static void Reset()
        {
            Objects.Clear();
            timers.Clear();
            keys.Clear();
            Time.time = 0;
            Time.timeScale = 1;
            Quitting = false;
        }

        internal static void Schedule(MonoBehaviour owner, float delay, Action run)
        {
            timers.Add((owner, Time.time + delay, run));
        }
    }
}
