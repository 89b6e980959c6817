// Stand-in for Unity's SceneManager (UnityEngine.SceneManagement), which Application.LoadLevel hands on to.
// A scene asked for is loaded at the end of the frame: its objects replace the scene's, but for those kept
// by DontDestroyOnLoad. The build list and the code that makes a scene's objects are the host's (Host.Start).
using System;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        internal static string[] scenes = new string[0];
        internal static Action<string> fill;
        internal static int current = -1;
        internal static int pending = -1;

        public static void LoadScene(string sceneName)
        {
            // Matches whole scene names only, while Unity's LoadScene also accepts a scene's asset
            // path.
            LoadScene(Array.IndexOf(scenes, sceneName), sceneName);
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            LoadScene(sceneBuildIndex, "#" + sceneBuildIndex);
        }

        private static void LoadScene(int index, string asked)
        {
            if (index < 0 || index >= scenes.Length)
            {
                Console.WriteLine("scene " + asked + " is not in the build list");
                return;
            }
            pending = index;
        }

        internal static void LoadPending()
        {
            if (pending < 0)
            {
                return;
            }
            current = pending;
            pending = -1;
            var kept = Host.objects.FindAll(o => o.kept);
            Host.objects.RemoveAll(o => !kept.Exists(k => o.IsIn(k)));
            Host.Drawn.Clear();
            Console.WriteLine("loaded scene " + scenes[current]);
            fill(scenes[current]);
        }
    }
}
