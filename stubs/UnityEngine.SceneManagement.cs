// Stand-in for Unity's scene management (the engine is not rebuilt): scenes are only names here,
// and loading one drops the objects of the scene left behind.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; private set; }

        internal Scene(string name)
        {
            this.name = name;
        }
    }

    public static class SceneManager
    {
        internal static Scene activeScene = new Scene(string.Empty);

        public static Scene GetActiveScene()
        {
            return activeScene;
        }

        /// <summary>A load asked for during a frame takes place once that frame ends, as in the engine.</summary>
        public static void LoadScene(string sceneName)
        {
            Engine.sceneToLoad = sceneName;
            if (!Engine.inFrame) Engine.Load();
        }
    }
}
