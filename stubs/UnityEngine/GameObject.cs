// A plain stand-in for the game engine's objects and behaviours: only what the scripts and the
// start call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// An object of the current scene, shown only while it and its parents are active.
    /// </summary>
    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        public GameObject parent;
        public bool activeSelf = true;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name, GameObject parent = null)
        {
            this.name = name;
            this.parent = parent;
            Engine.Objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (parent == null || parent.activeInHierarchy);

        public IEnumerable<Component> Components => components;

        /// <summary>
        /// Only the flag changes in this stub; Unity also runs OnEnable or OnDisable on the
        /// object's behaviours.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        /// <summary>
        /// Unity runs Awake at once on a behaviour added to an active object, but this stub runs
        /// nothing here; Awake and Start come from Engine.LoadPending.
        /// </summary>
        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(type.IsInstanceOfType);
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// The objects with the tag that are themselves set active, whatever their parents.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.Objects.Where(o => o.tag == tag && o.activeSelf).ToArray();
        }
    }

    public class Component
    {
        public GameObject gameObject;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Step(this, routine);
        }

        public void StopAllCoroutines()
        {
            Engine.StopCoroutines(this);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.InvokeRepeating(this, methodName, time, repeatRate);
        }

        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class AudioSource : Component
    {
    }

    public class RectTransform
    {
        public Vector2 sizeDelta;
    }

    public class Sprite
    {
        public string name;
    }
}
