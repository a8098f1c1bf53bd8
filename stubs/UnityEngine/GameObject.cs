// Stand-in for the Unity engine (a host program, not rebuilt): UnityEngine.GameObject, an object
// of the scene with its components, children and active flag.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal List<Component> components = new List<Component>();

        private bool active = true;

        public string tag = "Untagged";

        // A RectTransform among the types makes the object's transform one.
        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            // Types other than RectTransform are ignored here, unlike Unity, which adds a
            // component of each type given.
            Transform transform = Array.IndexOf(types, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform();
            transform.gameObject = this;
            this.components.Add(transform);
            Engine.roots.Add(this);
        }

        public Transform transform
        {
            get { return (Transform)this.components[0]; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return this.active; }
        }

        public bool activeInHierarchy
        {
            get { return this.active && (this.transform.parent == null || this.transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // Only the flag changes here, whereas Unity also calls OnEnable or OnDisable on the
            // object's behaviours.
            this.active = value;
        }

        public T GetComponent<T>()
        {
            T[] found = this.GetComponents<T>();
            return found.Length > 0 ? found[0] : default(T);
        }

        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (Component component in this.components)
            {
                if (component is T)
                {
                    found.Add((T)(object)component);
                }
            }
            return found.ToArray();
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            this.components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)this.AddComponent(typeof(T));
        }

        // Finds an active object by name.
        public static GameObject Find(string name)
        {
            foreach (GameObject go in Engine.LiveObjects())
            {
                // A name holding '/' is compared whole here, whereas Unity reads it as a path
                // through the hierarchy.
                if (go.activeInHierarchy && go.name == name)
                {
                    return go;
                }
            }
            return null;
        }

        internal void MarkDestroyed()
        {
            this.destroyed = true;
            foreach (Component component in this.components)
            {
                component.destroyed = true;
            }
            foreach (Transform child in this.transform)
            {
                child.gameObject.MarkDestroyed();
            }
        }
    }
}
