// Plain stand-in for the Unity engine: scenes by the build order of ProjectSettings/EditorBuildSettings.asset.
// A scene's objects are not read from a file: whoever listens to sceneLoaded builds them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        static readonly string[] order = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "ProjectSettings", "EditorBuildSettings.asset"))
            .Select(l => l.Trim()).Where(l => l.StartsWith("path:")).Select(Path.GetFileNameWithoutExtension).ToArray();
        static readonly List<Scene> loaded = new List<Scene>();
        static Scene active;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static int sceneCount => loaded.Count;

        public static Scene GetSceneAt(int index) => loaded[index];

        public static Scene GetActiveScene() => active;

        public static void LoadScene(int sceneBuildIndex) => LoadScene(order.ElementAtOrDefault(sceneBuildIndex) ?? "#" + sceneBuildIndex);

        /// <summary>Single destroys every object not kept by DontDestroyOnLoad; Additive adds the scene.</summary>
        public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
        {
            var scene = new Scene { name = sceneName, buildIndex = Array.IndexOf(order, sceneName) };
            if (scene.buildIndex < 0)
            {
                Debug.LogError("Scene '" + sceneName + "' is not in the build order");
                return;
            }
            if (mode == LoadSceneMode.Single)
            {
                GameObject.all.Where(g => !g.kept).ToList().ForEach(Object.Destroy);
                loaded.Clear();
                active = scene;
            }
            loaded.Add(scene);
            sceneLoaded?.Invoke(scene, mode);
        }
    }
}
