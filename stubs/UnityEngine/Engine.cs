// Stand-in for Unity's engine services (UnityEngine) that the game's scripts call: math types, time,
// input, immediate-mode GUI, screen, application, saved preferences and audio. Only the called members.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public static class Mathf
    {
        public static float Floor(float f)
        {
            return (float)Math.Floor(f);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        internal static float time;
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        // The key pressed for the current frame, if any.
        internal static KeyCode? down;

        public static bool GetKeyDown(KeyCode key)
        {
            return down == key;
        }
    }

    public class GUIStyle
    {
        public string name { get; set; }
    }

    public static class GUI
    {
        // The point touched for the current frame, if any, from the screen's top left.
        internal static (float x, float y)? touch;

        /// <summary>
        /// Draws nothing in this stub; it only records the text, ignoring position and style, while
        /// Unity draws the label.
        /// </summary>
        public static void Label(Rect position, string text, GUIStyle style)
        {
            Host.Drawn.Add(text);
        }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Host.Drawn.Add(text == "" ? style.name : text);
            return touch is (float x, float y)
                && x >= position.x && x < position.x + position.width
                && y >= position.y && y < position.y + position.height;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1280 by 720 in this stub, while Unity reports the real screen size.
        /// </summary>
        public static int width => 1280;
        public static int height => 720;
    }

    public static class Application
    {
        public static int loadedLevel => SceneManager.current;
        public static string loadedLevelName => SceneManager.scenes[SceneManager.current];

        public static void LoadLevel(string name)
        {
            SceneManager.LoadScene(name);
        }

        public static void LoadLevel(int index)
        {
            SceneManager.LoadScene(index);
        }

        public static void OpenURL(string url)
        {
            // Only prints the URL in this stub, while Unity opens it.
            Console.WriteLine("opened " + url);
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Kept only in memory in this stub, so values are lost when the process ends, while Unity
        /// saves them to disk.
        /// </summary>
        private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out var value) && value is int i ? i : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static float GetFloat(string key)
        {
            return values.TryGetValue(key, out var value) && value is float f ? f : 0;
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public static class AudioListener
    {
        public static bool pause { get; set; }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
