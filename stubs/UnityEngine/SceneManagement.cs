// Stand-in for Unity's scene loading (UnityEngine.SceneManagement): there are no scene files, so
// loading destroys every object of the scene and records the new scene's name; the host then
// builds that scene's objects.
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene active;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName)
        {
            foreach (var g in GameObject.all.ToList()) Object.Destroy(g);
            active = new Scene { name = sceneName };
        }
    }
}
