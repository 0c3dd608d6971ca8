// Stand-in for Unity's scene manager (UnityEngine.SceneManagement): a load asked for takes effect at
// the end of the frame (StandIn.Host); the loaded scene is not written, so it is empty.
using StandIn;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex => 0;
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Host.LoadScene(sceneName);

        public static void LoadScene(int sceneBuildIndex) => Host.LoadScene(sceneBuildIndex.ToString());

        public static Scene GetActiveScene() => new Scene();
    }
}
