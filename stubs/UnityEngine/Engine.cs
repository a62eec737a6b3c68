// Stand-in for Unity: time, material, audio and the application, with the devices reporting on
// the console.
using System;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// Seconds of the current frame, set by the host.
        /// </summary>
        public static float deltaTime { get; set; }
    }

    public class Material : Object
    {
        public Vector2 mainTextureOffset { get; set; }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource
    {
        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("sound: " + clip.name);
        }
    }

    public static class Application
    {
        /// <summary>
        /// Sends OnApplicationQuit to every object of the scene, as Unity does before it quits.
        /// </summary>
        public static void Quit()
        {
            Console.WriteLine("the game quits");
            foreach (GameObject gameObject in GameObject.SceneObjects)
            {
                gameObject.SendMessage("OnApplicationQuit");
            }
        }
    }
}
