// Stand-in for the Unity engine: GameObject, a named, tagged holder of components in the scene that
// Host runs.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keep;
        private bool m_Active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            Host.objects.Add(this);
        }

        public string tag { get; set; } = "Untagged";

        public Transform transform { get; private set; }

        public bool activeSelf
        {
            get { return m_Active; }
        }

        public bool activeInHierarchy
        {
            get { return m_Active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Only a change to active reaches the host in this stub; turning an object off makes no
        /// call, whereas Unity sends OnDisable to the enabled behaviours it deactivates.
        /// </summary>
        public void SetActive(bool value)
        {
            bool wasActive = activeInHierarchy;
            m_Active = value;
            if (!wasActive && activeInHierarchy)
            {
                Host.Activate(this);
            }
        }

        public bool CompareTag(string tag)
        {
            // This stub compares any string as it is, so a tag that is not defined simply gives
            // false, where Unity reports an error for it.
            return this.tag == tag;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            Component component = (Component)Activator.CreateInstance(componentType, true);
            if (component is Transform replacement)
            {
                // As in Unity, a RectTransform takes the place of the object's Transform.
                transform.MoveTo(replacement);
                components.Remove(transform);
                transform = replacement;
            }
            Attach(component);
            if (activeInHierarchy)
            {
                Host.Wake(component);
            }
            return component;
        }

        internal void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (!component.destroyed && component is T found)
                {
                    return found;
                }
            }
            return default;
        }

        public T[] GetComponentsInChildren<T>()
        {
            List<T> found = new List<T>();
            Collect(found, true);
            return found.ToArray();
        }

        private void Collect<T>(List<T> found, bool self)
        {
            if (!self && !activeInHierarchy)
            {
                return;
            }
            foreach (Component component in components)
            {
                if (!component.destroyed && component is T match)
                {
                    found.Add(match);
                }
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.Collect(found, false);
            }
        }

        public void SendMessage(string methodName, object value = null)
        {
            if (destroyed || !activeInHierarchy)
            {
                return;
            }
            foreach (Component component in components.ToArray())
            {
                if (!component.destroyed)
                {
                    Host.Call(component, methodName, value);
                }
            }
        }
    }
}
