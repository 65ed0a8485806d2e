// Stand-in for Unity's scene manager (UnityEngine.SceneManagement): a load asked for takes effect
// when the next frame starts, that is after the current one (see Engine.Step).
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    public static class SceneManager
    {
        internal static Scene active;
        internal static string pending;

        public static void LoadScene(int sceneBuildIndex)
        {
            LoadScene(sceneBuildIndex >= 0 && sceneBuildIndex < Engine.scenes.Length ? Engine.scenes[sceneBuildIndex] : "#" + sceneBuildIndex);
        }

        public static void LoadScene(string sceneName) { pending = sceneName; }
        public static Scene GetActiveScene() { return active; }
    }
}
