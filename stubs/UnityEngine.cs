// Stand-in for the Unity engine: only the members the scripts and the host call. GameObjects
// live in GameObject.scene; MonoBehaviour.Frame() is the engine's frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    public class Component {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() {
            return gameObject.GetComponent<T>();
        }

        internal void Call(string method) {
            MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null) {
                m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
        }
    }

    public class MonoBehaviour : Component {
        private bool started;

        /// <summary>
        /// Runs the routine to its end inside this call; Unity advances a coroutine across frames.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) {
            while (routine.MoveNext()) {
            }
        }

        public static void Frame() {
            foreach (GameObject go in GameObject.scene.ToArray()) {
                // Only the object's own flag is checked, so children of an inactive parent still
                // update; Unity needs the whole hierarchy active.
                if (!go.activeSelf) {
                    continue;
                }
                foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour>()) {
                    if (!b.started) {
                        b.started = true;
                        b.Call("Start");
                    }
                    b.Call("Update");
                }
            }
            Input.keyUp = null;
        }
    }

    public class GameObject {
        public static List<GameObject> scene = new List<GameObject>();
        public string name;
        public string tag;
        public Transform transform;
        public bool activeSelf = true;
        private List<Component> components = new List<Component>();

        public GameObject(string name) {
            this.name = name;
            transform = (Transform)AddComponent(typeof(Transform));
            scene.Add(this);
        }

        public void SetActive(bool value) {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type) {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            c.Call("Awake");
            return c;
        }

        public T GetComponent<T>() {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>() {
            return components.OfType<T>().ToArray();
        }

        public void SendMessage(string method) {
            foreach (Component c in components.ToArray()) {
                c.Call(method);
            }
        }

        /// <summary>
        /// Gives null when nothing matches and also finds inactive objects; Unity skips inactive
        /// ones and throws for an undefined tag.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) {
            return scene.Find(go => go.tag == tag);
        }
    }

    public class Transform : Component, IEnumerable {
        private List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public Vector3 localPosition;

        public void SetParent(Transform p) {
            if (parent != null) {
                parent.children.Remove(this);
            }
            parent = p;
            p.children.Add(this);
        }

        public Transform FindChild(string name) {
            return children.Find(c => c.gameObject.name == name);
        }

        public IEnumerator GetEnumerator() {
            return children.GetEnumerator();
        }
    }

    public struct Vector3 {
        public static Vector3 zero;
    }

    public enum KeyCode {
        Escape
    }

    public static class Input {
        public static KeyCode? keyUp;

        public static bool GetKeyUp(KeyCode key) {
            return keyUp == key;
        }
    }

    public static class Debug {
        public static void Log(object message) {
            Console.WriteLine(message);
        }
    }

    public class AsyncOperation {
    }

    public static class Application {
        public static string loadedLevelName;
        public static event Action quitting;

        /// <summary>
        /// The name changes at once here; Unity changes it only when the load finishes.
        /// </summary>
        public static AsyncOperation LoadLevelAsync(string name) {
            loadedLevelName = name;
            return new AsyncOperation();
        }

        public static void Quit() {
            quitting?.Invoke();
        }
    }

    public class AudioClip {
        public string name;
    }

    public class AudioSource : Component {
        public void PlayOneShot(AudioClip clip) {
            Console.WriteLine("Sound: " + clip.name);
        }
    }
}
