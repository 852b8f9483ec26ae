// Stand-in for Unity's UnityEngine, UnityEngine.UI, UnityEngine.EventSystems and UnityEngine.Rendering:
// not the engine, only the members that the game code, the example and the tests call. No renderer,
// no animation, no frame loop: the example plays the engine's part and sends Start itself.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public bool activeSelf { get { return active; } }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string name { get { return gameObject.name; } }

        /// <summary>
        /// The components of type T on this object and its children, in order. Inactive objects and
        /// everything below them are skipped, as Unity does by default.
        /// </summary>
        public T[] GetComponentsInChildren<T>()
        {
            List<T> found = new List<T>();
            transform.Collect(found);
            return found.ToArray();
        }

        /// <summary>
        /// Calls the named method, public or not, on every component of this object, as Unity does.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (Component component in gameObject.components)
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(component, null);
            }
        }
    }

    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();

        public void SetParent(Transform parent)
        {
            parent.children.Add(this);
        }

        internal void Collect<T>(List<T> found)
        {
            if (!gameObject.activeSelf)
                return;
            foreach (Component component in gameObject.components)
            {
                if (component is T match)
                    found.Add(match);
            }
            foreach (Transform child in children)
            {
                child.Collect(found);
            }
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Sprite
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.EventSystems { }
namespace UnityEngine.Rendering { }
