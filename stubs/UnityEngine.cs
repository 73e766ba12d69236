// Stand-in for the Unity engine: only the members the game's code calls, plus Engine, the least the
// example needs to play the engine's part (new scenes and frames). Unity itself can't be had here.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute {
        public HeaderAttribute(string header) { }
    }

    public struct Vector3 {
        public float x, y, z;

        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public static class Mathf {
        public const float Infinity = float.PositiveInfinity;
    }

    public static class Time {
        /// <summary>
        /// Game time in seconds, set by Engine.Frame.
        /// </summary>
        public static float time { get; internal set; }
    }

    public static class Application {
        public static int targetFrameRate { get; set; }
    }

    public class GameObject {
        //Every object of the scene, active or not
        internal static List<GameObject> scene = new List<GameObject>();
        private List<Component> components = new List<Component>();

        public string name { get; private set; }
        public bool activeSelf { get; private set; }
        public Transform transform { get; private set; }

        public GameObject(string name) {
            this.name = name;
            activeSelf = true;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        /// <summary>
        /// Finds an active object by name, as the engine does; null when there is none.
        /// </summary>
        public static GameObject Find(string name) {
            return scene.Find(gameObject => gameObject.activeSelf && gameObject.name == name);
        }

        public void SetActive(bool value) {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new() {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public Component GetComponent(Type type) {
            return components.Find(component => type.IsInstanceOfType(component));
        }
    }

    public class Component {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public AudioSource audio { get { return (AudioSource)GetComponent(typeof(AudioSource)); } }

        public Component GetComponent(Type type) {
            return gameObject.GetComponent(type);
        }
    }

    public class Transform : Component {
        public Vector3 localScale = new Vector3(1, 1, 1);
    }

    public class AudioSource : Component {
        public bool mute;
    }

    public class BoxCollider : Component {
    }

    public class MonoBehaviour : Component {
        //Every coroutine of the scene that has not ended yet
        internal static List<IEnumerator> coroutines = new List<IEnumerator>();

        /// <summary>
        /// Runs the routine to its first yield and keeps it, to be resumed once a frame.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) {
            if (routine.MoveNext()) { coroutines.Add(routine); }
        }
    }

    /// <summary>
    /// Not part of Unity: what the example calls to play the engine's part.
    /// </summary>
    public static class Engine {
        /// <summary>
        /// Drops the last scene's objects and coroutines and starts game time at 0.
        /// </summary>
        public static void NewScene() {
            GameObject.scene.Clear();
            MonoBehaviour.coroutines.Clear();
            Time.time = 0;
        }

        /// <summary>
        /// Runs one frame at the given game time: every kept coroutine is resumed once.
        /// </summary>
        public static void Frame(float time) {
            Time.time = time;
            foreach (IEnumerator routine in MonoBehaviour.coroutines.ToArray()) {
                if (!routine.MoveNext()) { MonoBehaviour.coroutines.Remove(routine); }
            }
        }
    }
}
