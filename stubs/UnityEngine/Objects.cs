// Stand-in for Unity's scene objects (UnityEngine): only the members that the game's scripts and the
// example call. Objects live in the loaded scene's list in the order they were made; see Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// In this stub, removes the object and its children at once and takes only GameObjects;
        /// Unity destroys at the end of the frame and also takes components.
        /// </summary>
        public static void Destroy(Object obj)
        {
            var gameObject = (GameObject)obj;
            Host.objects.RemoveAll(o => o.IsIn(gameObject));
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }
    }

    public class GameObject : Object
    {
        internal bool kept;
        private bool active = true;
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Only sets the flag in this stub; Unity also calls OnEnable or OnDisable on the object's
        /// scripts.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
        }

        /// <summary>
        /// Calls no Awake in this stub, while Unity calls Awake on the new script at once.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        internal IEnumerable<MonoBehaviour> Scripts()
        {
            return components.OfType<MonoBehaviour>();
        }

        // Whether this object is the given one or stands below it.
        internal bool IsIn(GameObject ancestor)
        {
            return this == ancestor || (transform.parent != null && transform.parent.gameObject.IsIn(ancestor));
        }

        // A name, or a path "parent/child" whose last part names the object and the others its parents.
        public static GameObject Find(string name)
        {
            var parts = name.Split('/');
            return Host.objects.FirstOrDefault(o => o.activeInHierarchy && o.Matches(parts, parts.Length - 1));
        }

        private bool Matches(string[] parts, int last)
        {
            return this.name == parts[last]
                && (last == 0 || (transform.parent != null && transform.parent.gameObject.Matches(parts, last - 1)));
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Host.objects.FirstOrDefault(o => o.activeInHierarchy && o.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        // Each running coroutine with the game time after which it goes on.
        private readonly List<(IEnumerator routine, float after)> routines = new List<(IEnumerator, float)>();

        /// <summary>
        /// Returns nothing in this stub, while Unity returns a Coroutine.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                var wait = routine.Current as WaitForSeconds;
                routines.Add((routine, Time.time + (wait == null ? 0 : wait.seconds)));
            }
        }

        public void StartCoroutine(string methodName)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            StartCoroutine((IEnumerator)method.Invoke(this, null));
        }

        internal void RunCoroutines()
        {
            var due = routines.Where(r => Time.time > r.after).ToList();
            routines.RemoveAll(due.Contains);
            foreach (var r in due)
            {
                StartCoroutine(r.routine);
            }
        }
    }

    public class Transform : Component
    {
        public Transform parent { get; set; }
        /// <summary>
        /// Stored per object in this stub, so children do not follow their parent, as they do in
        /// Unity.
        /// </summary>
        public Vector3 position { get; set; }
        public Vector3 eulerAngles { get; set; }

        /// <summary>
        /// Adds each angle to the stored Euler angles and wraps the result into 0 to 360 in this
        /// stub; Unity composes rotations, which differs when more than one axis turns.
        /// </summary>
        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            eulerAngles = new Vector3(Degrees(eulerAngles.x + xAngle), Degrees(eulerAngles.y + yAngle), Degrees(eulerAngles.z + zAngle));
        }

        public void LookAt(Transform target)
        {
            float x = target.position.x - position.x, y = target.position.y - position.y, z = target.position.z - position.z;
            eulerAngles = new Vector3(Degrees(-Math.Atan2(y, Math.Sqrt(x * x + z * z)) * 180 / Math.PI), Degrees(Math.Atan2(x, z) * 180 / Math.PI), 0);
        }

        private static float Degrees(double angle)
        {
            return (float)(((angle % 360) + 360) % 360);
        }
    }

    public class Rigidbody : Component
    {
        public float drag { get; set; }
        public Vector3 centerOfMass { get; set; }
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        internal Collision(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }

        public GameObject gameObject { get; }
    }
}
