// Stand-in for the Unity engine (a host program, not rebuilt): UnityEngine.Object, the base of
// every engine object, with Destroy, Instantiate and the lookups among the scene's live objects.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private string objectName = string.Empty;

        internal bool destroyed;

        public virtual string name
        {
            get { return this.objectName; }
            set { this.objectName = value; }
        }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object x, Object y)
        {
            bool xNull = (object)x == null || x.destroyed;
            bool yNull = (object)y == null || y.destroyed;
            if (xNull || yNull)
            {
                return xNull && yNull;
            }
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public override bool Equals(object other)
        {
            return this == other as Object;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static void Destroy(Object obj)
        {
            if (obj == null)
            {
                return;
            }
            GameObject go = obj as GameObject;
            // Destruction takes effect at once here, unlike Unity, which delays it until after the
            // current Update loop and calls OnDestroy.
            if (go != null)
            {
                go.transform.SetParent(null);
                Engine.roots.Remove(go);
                go.MarkDestroyed();
                return;
            }
            Component component = obj as Component;
            if (component != null)
            {
                component.gameObject.components.Remove(component);
            }
            obj.destroyed = true;
        }

        public static void Destroy(Object obj, float t)
        {
            if (obj == null)
            {
                return;
            }
            Engine.Schedule(t, null, delegate
            {
                Object.Destroy(obj);
            });
        }

        // Clones the whole hierarchy; fields of the clone's components that point into the
        // original point at the clone's counterparts.
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject;
            if (source == null)
            {
                source = ((Component)(object)original).gameObject;
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = Object.CloneTree(source, map);
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is Component && !(pair.Key is Transform))
                {
                    Object.CopyFields(pair.Key, pair.Value, map);
                }
            }
            copy.name = source.name + "(Clone)";
            // The rotation argument is ignored here, unlike Unity, which gives the clone that
            // rotation.
            copy.transform.position = position;
            return (T)map[original];
        }

        private static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name, source.transform.GetType());
            copy.SetActive(source.activeSelf);
            copy.tag = source.tag;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localScale = source.transform.localScale;
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (Component component in source.components)
            {
                if (!(component is Transform))
                {
                    map[component] = copy.AddComponent(component.GetType());
                }
            }
            foreach (Transform child in source.transform)
            {
                Vector3 local = child.localPosition;
                GameObject childCopy = Object.CloneTree(child.gameObject, map);
                childCopy.transform.SetParent(copy.transform);
                childCopy.transform.localPosition = local;
            }
            return copy;
        }

        private static void CopyFields(Object source, Object copy, Dictionary<Object, Object> map)
        {
            ((Behaviour)copy).enabled = ((Behaviour)source).enabled;
            for (Type type = source.GetType(); type != typeof(MonoBehaviour) && type != typeof(Behaviour); type = type.BaseType)
            {
                // Every field, private or not, is copied here, whereas Unity carries over only
                // serialized fields.
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = field.GetValue(source);
                    Object target = value as Object;
                    if ((object)target != null && map.ContainsKey(target))
                    {
                        value = map[target];
                    }
                    field.SetValue(copy, value);
                }
            }
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            T[] found = Object.FindObjectsOfType<T>();
            return found.Length > 0 ? found[0] : null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> found = new List<T>();
            foreach (GameObject go in Engine.LiveObjects())
            {
                if (go.activeInHierarchy)
                {
                    found.AddRange(go.GetComponents<T>());
                }
            }
            return found.ToArray();
        }
    }
}
