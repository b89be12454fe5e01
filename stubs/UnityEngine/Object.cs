// A stand-in for Unity's engine, which can't be had here: objects, components, behaviours and the frame
// loop that calls them, with only the members that src/ and the start use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
    public class Object {
        public bool destroyed;

        public static void Destroy(Object obj) {
            obj.destroyed = true;
            obj.Remove();
        }

        public static void DestroyObject(Object obj) {
            Destroy(obj);
        }

        internal virtual void Remove() {
        }
    }

    public class GameObject : Object {
        /// <summary>
        /// Every object of the scene in play, in the order they were made.
        /// </summary>
        public static List<GameObject> all = new List<GameObject>();

        public string name;

        public bool activeSelf = true;

        public List<Component> components = new List<Component>();

        public Transform transform;

        public GameObject(string name) {
            this.name = name;
            this.transform = this.AddComponent<Transform>();
            all.Add(this);
        }

        public virtual bool activeInHierarchy {
            get { return this.activeSelf && (this.transform.parent == null || this.transform.parent.gameObject.activeInHierarchy); }
        }

        public virtual void SetActive(bool value) {
            this.activeSelf = value;
        }

        public virtual T AddComponent<T>() where T : Component, new() {
            T component = new T();
            component.gameObject = this;
            this.components.Add(component);
            (component as MonoBehaviour)?.Call("Awake");
            return component;
        }

        public virtual T GetComponent<T>() where T : Component {
            return this.components.OfType<T>().FirstOrDefault();
        }

        public virtual void SendMessage(string methodName) {
            foreach (MonoBehaviour behaviour in this.components.OfType<MonoBehaviour>().ToList()) {
                behaviour.Call(methodName);
            }
        }

        /// <summary>
        /// The first active object so named, or null.
        /// </summary>
        public static GameObject Find(string name) {
            return all.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        internal override void Remove() {
            foreach (Transform child in this.transform.children.ToList()) {
                Destroy(child.gameObject);
            }
            this.transform.SetParent(null);
            this.components.ForEach(c => c.destroyed = true);
            all.Remove(this);
        }
    }

    public class Component : Object {
        public GameObject gameObject;

        public virtual Transform transform {
            get { return this.gameObject.transform; }
        }

        internal override void Remove() {
            this.gameObject.components.Remove(this);
        }
    }

    public class Transform : Component {
        public Transform parent;

        public List<Transform> children = new List<Transform>();

        public virtual void SetParent(Transform parent) {
            this.parent?.children.Remove(this);
            this.parent = parent;
            parent?.children.Add(this);
        }

        public virtual void DetachChildren() {
            foreach (Transform child in this.children.ToList()) {
                child.SetParent(null);
            }
        }
    }

    public class Behaviour : Component {
        public bool enabled = true;
    }

    public class Canvas : Behaviour {
    }

    public class WaitForSeconds {
        public float seconds;

        public WaitForSeconds(float seconds) {
            this.seconds = seconds;
        }
    }

    public class MonoBehaviour : Behaviour {
        public bool started;

        internal virtual void Call(string methodName) {
            this.GetType().GetMethod(methodName, Type.EmptyTypes)?.Invoke(this, null);
        }

        /// <summary>
        /// Runs the routine to its first yield, then on from each yield: a WaitForSeconds that many
        /// seconds later on the frame loop's clock, anything else the next frame.
        /// </summary>
        public virtual void StartCoroutine(IEnumerator routine) {
            if (routine.MoveNext()) {
                WaitForSeconds wait = routine.Current as WaitForSeconds;
                PlayerLoop.Later(this, wait == null ? 0 : wait.seconds, () => this.StartCoroutine(routine));
            }
        }

        public virtual void Invoke(string methodName, float time) {
            PlayerLoop.Later(this, time, () => this.Call(methodName));
        }
    }

    /// <summary>
    /// The frame loop: each frame runs the coroutines and Invokes that are due, calls Start once and
    /// then Update on every active, enabled behaviour, and moves the clock on by 1/60 s.
    /// </summary>
    public static class PlayerLoop {
        public static double time;

        static List<(double due, MonoBehaviour owner, Action action)> later = new List<(double, MonoBehaviour, Action)>();

        internal static void Later(MonoBehaviour owner, double delay, Action action) {
            later.Add((time + delay, owner, action));
        }

        public static void Frame() {
            var due = later.Where(l => l.due <= time + 1e-6).ToList();
            later.RemoveAll(due.Contains);
            foreach (var (_, owner, action) in due) {
                if (!owner.destroyed) {
                    action();
                }
            }
            foreach (MonoBehaviour behaviour in GameObject.all.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList()) {
                if (!behaviour.destroyed && behaviour.enabled && behaviour.gameObject.activeInHierarchy) {
                    if (!behaviour.started) {
                        behaviour.started = true;
                        behaviour.Call("Start");
                    }
                    behaviour.Call("Update");
                }
            }
            time += 1.0 / 60;
        }
    }
}
