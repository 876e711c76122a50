// Stand-in for the Unity engine's scene manager: a load empties the scene and hands its name to the host.
using System;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public enum LoadSceneMode
    {
        Single,
    }

    public static class SceneManager
    {
        static Scene active;

        /// <summary>
        /// Fires after each load, so that the host builds the scene's objects.
        /// </summary>
        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene()
        {
            return active;
        }

        /// <summary>
        /// Done at the end of the frame.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Engine.pendingScene = sceneName;
        }

        internal static void Load(string sceneName)
        {
            foreach (GameObject go in Engine.objects.ToArray())
            {
                if (!go.kept)
                {
                    Object.Destroy(go);
                }
            }
            Engine.objects.RemoveAll(o => o.destroyed);
            active = new Scene { name = sceneName };
            sceneLoaded?.Invoke(active, LoadSceneMode.Single);
        }

        internal static void Reset()
        {
            active = new Scene { name = "" };
            sceneLoaded = null;
        }
    }
}
