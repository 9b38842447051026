// Stand-in for the Unity engine (UnityEngine): the host's part, which the engine does by itself and
// which the example and the tests do here. It loads a scene (objects are built, then woken),
// registers prefabs, steps frames and presses keys.
using System;
using System.Linq;

namespace UnityEngine
{
    public static class EngineHost
    {
        internal static int loading;

        /// <summary>Builds a scene as the engine loads one: the objects and their fields first, then
        /// Awake on every behaviour whose object is active.</summary>
        public static void Load(Action build)
        {
            loading++;
            try { build(); }
            finally { loading--; }
            foreach (GameObject go in GameObject.scene.ToArray())
                if (go.transform.parent == null) go.WakeTree();
        }

        /// <summary>Makes a built object a prefab asset under that Resources path: out of the scene,
        /// never woken or updated; Resources.Load hands it out and Instantiate clones it.</summary>
        public static void RegisterPrefab(string path, GameObject prefab)
        {
            MakeAsset(prefab);
            Resources.prefabs[path] = prefab;
        }

        static void MakeAsset(GameObject go)
        {
            go.isAsset = true;
            GameObject.scene.Remove(go);
            foreach (Transform child in go.transform.children) MakeAsset(child.gameObject);
        }

        /// <summary>Holds the key down for the next frame.</summary>
        public static void PressKey(KeyCode key)
        {
            Input.keysDown.Add(key);
        }

        /// <summary>One frame: time moves on, then Start (once, before the first Update) and Update on
        /// the behaviours of active objects.</summary>
        public static void Frame(float seconds = 1f / 30f)
        {
            Time.realtimeSinceStartup += seconds;
            Time.time += seconds * Time.timeScale;
            foreach (string step in new[] { "Start", "Update" })
                foreach (GameObject go in GameObject.scene.ToArray())
                    foreach (Component c in go.components.ToArray())
                        if (c is MonoBehaviour mb && go.activeInHierarchy && !mb.destroyed)
                        {
                            if (step == "Start" && !mb.started) { mb.started = true; mb.Message("Start"); }
                            else if (step == "Update" && mb.started) mb.Message("Update");
                        }
            Input.keysDown.Clear();
        }

        /// <summary>Runs frames of that length until the time has gone by.</summary>
        public static void Run(float seconds, float frame = 1f / 30f)
        {
            for (float t = 0; t < seconds - 1e-4f; t += frame) Frame(frame);
        }

        /// <summary>Unloads the scene and the registered prefabs, as loading a new level does.</summary>
        public static void Clear()
        {
            foreach (GameObject go in GameObject.scene.ToArray()) go.DestroyTree();
            Resources.prefabs.Clear();
            Input.keysDown.Clear();
        }
    }
}
