// Not Unity's API: the host's part of the stand-in, what Unity's player does around the scripts. A host
// program gives the build list and the code that makes a scene's objects, then steps frames and feeds in
// keys, touches, clicks on objects and contacts between objects.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();

        /// <summary>The host's: the length of one frame in seconds of game time.</summary>
        public const float FrameLength = 0.02f;

        /// <summary>The host's: what OnGUI drew in the last frame, labels' text and buttons' text or style name.</summary>
        public static readonly List<string> Drawn = new List<string>();

        /// <summary>The host's: the loaded scene's objects, in the order they were made.</summary>
        public static IReadOnlyList<GameObject> Objects => objects;

        /// <summary>The host's: starts the player afresh on the first scene of the build list; fill makes a scene's objects.</summary>
        public static void Start(string[] scenes, Action<string> fill)
        {
            objects.Clear();
            PlayerPrefs.DeleteAll();
            AudioListener.pause = false;
            Time.time = 0;
            SceneManager.scenes = scenes;
            SceneManager.fill = fill;
            SceneManager.pending = 0;
            SceneManager.LoadPending();
        }

        /// <summary>The host's: runs one frame: Start where due, then the host's input (touches on buttons, clicks, contacts),
        /// Update, coroutines, OnGUI, then a scene asked for.</summary>
        public static void Frame(Action input = null)
        {
            Time.deltaTime = FrameLength;
            Time.time += FrameLength;
            foreach (var script in Running())
            {
                if (!script.started)
                {
                    script.started = true;
                    Send(script, "Start");
                }
            }
            input?.Invoke();
            foreach (var script in Running().Where(s => s.started))
            {
                Send(script, "Update");
            }
            foreach (var script in Running().Where(s => s.started))
            {
                script.RunCoroutines();
            }
            Drawn.Clear();
            foreach (var script in Running().Where(s => s.started))
            {
                Send(script, "OnGUI");
            }
            Input.down = null;
            GUI.touch = null;
            SceneManager.LoadPending();
        }

        /// <summary>The host's: presses a key for the next frame.</summary>
        public static void PressKey(KeyCode key)
        {
            Input.down = key;
        }

        /// <summary>The host's: touches the screen for the next frame, from its top left.</summary>
        public static void Touch(float x, float y)
        {
            GUI.touch = (x, y);
        }

        /// <summary>The host's: touches an object (OnMouseDown).</summary>
        public static void Click(GameObject touched)
        {
            Message(touched, "OnMouseDown");
        }

        /// <summary>The host's: the triggers of two objects meet (OnTriggerEnter on both).</summary>
        public static void Enter(GameObject one, GameObject other)
        {
            Message(one, "OnTriggerEnter", other.GetComponent<Collider>());
            Message(other, "OnTriggerEnter", one.GetComponent<Collider>());
        }

        /// <summary>The host's: the triggers of two objects part (OnTriggerExit on both).</summary>
        public static void Exit(GameObject one, GameObject other)
        {
            Message(one, "OnTriggerExit", other.GetComponent<Collider>());
            Message(other, "OnTriggerExit", one.GetComponent<Collider>());
        }

        /// <summary>The host's: two objects collide (OnCollisionEnter on both).</summary>
        public static void Hit(GameObject one, GameObject other)
        {
            Message(one, "OnCollisionEnter", new Collision(other));
            Message(other, "OnCollisionEnter", new Collision(one));
        }

        // The scripts of the scene, each given when it runs at that moment: enabled, on an active object still in the scene.
        private static IEnumerable<MonoBehaviour> Running()
        {
            return objects.SelectMany(o => o.Scripts()).ToList()
                .Where(s => s.enabled && s.gameObject.activeInHierarchy && objects.Contains(s.gameObject));
        }

        // Physics and touch messages reach every script of the object, as in Unity.
        private static void Message(GameObject target, string message, params object[] args)
        {
            foreach (var script in target.Scripts().ToList())
            {
                Send(script, message, args);
            }
        }

        // Calls an engine message found by name, public or not; an exception is printed and play goes on, as in Unity.
        private static void Send(MonoBehaviour script, string message, params object[] args)
        {
            var method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                method?.Invoke(script, method.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(script.GetType().Name + "." + message + ": " + e.InnerException.Message);
            }
        }
    }
}
