// Stand-in for Unity: scene loading, which reports the scene on the console.
using System;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            Console.WriteLine("load scene " + sceneBuildIndex);
        }
    }
}
