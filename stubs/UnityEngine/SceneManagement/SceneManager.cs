// Stand-in for UnityEngine.SceneManagement.SceneManager. Scenes are not files: each is a builder
// registered with Engine.AddScene. The objects a builder makes wake once it has set them up;
// new objects go to the active scene.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        internal static readonly Dictionary<string, Action> s_builders = new Dictionary<string, Action>();
        internal static readonly List<Scene> s_loaded = new List<Scene>();
        internal static Scene s_persistent = new Scene("DontDestroyOnLoad");
        internal static Scene s_active;
        internal static Scene s_building;

        /// <summary>
        /// Replaces every loaded scene with this one; what DontDestroyOnLoad marked stays.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            foreach (Scene scene in s_loaded.ToArray())
            {
                Unload(scene);
            }

            s_active = Load(sceneName);
        }

        /// <summary>
        /// Loads the scene beside those already loaded (the one mode the scripts use).
        /// </summary>
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            return new AsyncOperation(() => Load(sceneName));
        }

        public static AsyncOperation UnloadSceneAsync(string sceneName)
        {
            return new AsyncOperation(() => Unload(GetSceneByName(sceneName)));
        }

        public static void SetActiveScene(Scene scene)
        {
            s_active = scene;
        }

        public static Scene GetSceneByName(string name)
        {
            return s_loaded.Find(scene => scene.name == name);
        }

        private static Scene Load(string sceneName)
        {
            var scene = new Scene(sceneName);
            s_loaded.Add(scene);
            s_active ??= scene;
            s_building = scene;
            s_builders[sceneName]();
            s_building = null;
            foreach (GameObject gameObject in GameObject.s_all.Where(gameObject => gameObject.scene == scene).ToList())
            {
                gameObject._components.ForEach(Engine.Wake);
            }

            return scene;
        }

        private static void Unload(Scene scene)
        {
            foreach (GameObject gameObject in GameObject.s_all.Where(gameObject => gameObject.scene == scene).ToList())
            {
                Engine.Destroy(gameObject);
            }

            s_loaded.Remove(scene);
            if (s_active == scene)
            {
                s_active = s_loaded.FirstOrDefault();
            }
        }
    }
}
