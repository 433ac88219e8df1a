// Stand-in for the Unity engine's scene manager: the host registers a builder for each scene name.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public class Scene
    {
        public string name;
        public bool isLoaded;
        public readonly List<GameObject> objects = new List<GameObject>();
    }

    /// <summary>Loads and unloads take effect after the current frame, in the order asked.</summary>
    public static class SceneManager
    {
        public static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        public static readonly List<Scene> loaded = new List<Scene>();
        public static Scene building { get; private set; }
        static readonly List<(string name, LoadSceneMode? mode)> pending = new List<(string, LoadSceneMode?)>();

        public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single) => pending.Add((sceneName, mode));

        /// <summary>
        /// Returns nothing and never refuses to unload the last loaded scene, unlike Unity, whose
        /// UnloadSceneAsync returns an AsyncOperation and does not unload the only loaded scene.
        /// </summary>
        public static void UnloadSceneAsync(string sceneName) => pending.Add((sceneName, null));

        internal static bool Apply()
        {
            var work = pending.ToList();
            pending.Clear();
            foreach (var (name, mode) in work)
            {
                if (mode == null)
                {
                    Unload(loaded.Where(s => s.name == name).TakeLast(1).ToList());
                }
                else if (!builders.TryGetValue(name, out var build))
                {
                    Debug.Log("Scene '" + name + "' couldn't be loaded: it is not registered.");
                }
                else
                {
                    if (mode == LoadSceneMode.Single)
                    {
                        Unload(loaded.ToList());
                    }
                    // The builder makes the objects and sets their fields; Awake follows once all are there.
                    building = new Scene { name = name };
                    Engine.Guard(build);
                    var scene = building;
                    building = null;
                    loaded.Add(scene);
                    scene.isLoaded = true;
                    foreach (var o in scene.objects.Where(o => o.transform.parent == null).ToList())
                    {
                        Engine.Awaken(o);
                    }
                }
            }
            return work.Count > 0;
        }

        static void Unload(List<Scene> scenes)
        {
            foreach (var s in scenes)
            {
                s.isLoaded = false;
                loaded.Remove(s);
            }
        }

        internal static void Reset()
        {
            Unload(loaded.ToList());
            pending.Clear();
        }
    }
}
