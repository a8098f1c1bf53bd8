// Stand-in for the Unity engine (a host program, not rebuilt): the player loop. The host builds a
// scene, then runs it frame by frame: Start once on each enabled behaviour of an active object
// before its first Update, then Update, then whatever falls due on the engine clock (Invoke,
// Destroy after a delay, coroutines). An error in a script is printed, as Unity logs it, and the
// frame goes on.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static List<GameObject> roots = new List<GameObject>();

        private static List<Due> schedule = new List<Due>();

        private static double clock;

        private static long frameCount;

        internal static KeyCode heldKey;

        // Empties the scene and sets the clock back to 0.
        public static void Clear()
        {
            foreach (GameObject go in Engine.roots.ToArray())
            {
                Object.Destroy(go);
            }
            Engine.schedule.Clear();
            Engine.clock = 0.0;
            Time.time = 0f;
            Engine.heldKey = KeyCode.None;
            Application.loadedLevelName = string.Empty;
        }

        // Takes a prefab out of the scene: it is kept as an asset for Instantiate.
        public static void Asset(GameObject prefab)
        {
            Engine.roots.Remove(prefab);
        }

        public static List<GameObject> LiveObjects()
        {
            List<GameObject> found = new List<GameObject>();
            foreach (GameObject go in Engine.roots)
            {
                Engine.Collect(go.transform, found);
            }
            return found;
        }

        private static void Collect(Transform transform, List<GameObject> found)
        {
            found.Add(transform.gameObject);
            foreach (Transform child in transform)
            {
                Engine.Collect(child, found);
            }
        }

        // Holds the key down for one frame.
        public static void Press(KeyCode key, float length)
        {
            Engine.heldKey = key;
            Engine.Frame(length);
            Engine.heldKey = KeyCode.None;
        }

        // Runs frames of the given length for that many seconds.
        public static void Run(float seconds, float length)
        {
            for (float passed = 0f; passed < seconds - 0.0001f; passed += length)
            {
                Engine.Frame(length);
            }
        }

        public static void Frame(float length)
        {
            Engine.frameCount++;
            Engine.clock += length;
            Time.time = (float)Engine.clock;
            Time.deltaTime = length;
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject go in Engine.LiveObjects())
            {
                foreach (Component component in go.components)
                {
                    if (component is MonoBehaviour)
                    {
                        behaviours.Add((MonoBehaviour)component);
                    }
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (!behaviour.started && Engine.Runs(behaviour))
                {
                    behaviour.started = true;
                    Engine.Call(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (behaviour.started && Engine.Runs(behaviour))
                {
                    Engine.Call(behaviour, "Update");
                }
            }
            while (true)
            {
                Due next = null;
                foreach (Due due in Engine.schedule)
                {
                    if (due.frame < Engine.frameCount && due.time <= Engine.clock + 0.0001 && (next == null || due.time < next.time))
                    {
                        next = due;
                    }
                }
                if (next == null)
                {
                    break;
                }
                Engine.schedule.Remove(next);
                if ((object)next.owner == null || next.owner != null)
                {
                    Engine.Guard(next.action);
                }
            }
        }

        private static bool Runs(MonoBehaviour behaviour)
        {
            return behaviour != null && behaviour.enabled && behaviour.gameObject.activeInHierarchy;
        }

        private static void Call(MonoBehaviour behaviour, string methodName)
        {
            MethodInfo method = Engine.FindMethod(behaviour.GetType(), methodName);
            if (method != null && method.GetParameters().Length == 0)
            {
                Engine.Guard(delegate
                {
                    method.Invoke(behaviour, null);
                });
            }
        }

        private static void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
            catch (Exception e)
            {
                Debug.Log(e.GetType().Name + ": " + e.Message);
            }
        }

        // Runs the action after that many seconds, and never before the next frame; an owner that
        // is destroyed by then drops it.
        internal static void Schedule(float seconds, Object owner, Action action)
        {
            Due due = new Due();
            due.time = Engine.clock + seconds;
            due.frame = Engine.frameCount;
            due.owner = owner;
            due.action = action;
            Engine.schedule.Add(due);
        }

        // Finds a method, public or private, on the type or its bases.
        public static MethodInfo FindMethod(Type type, string methodName)
        {
            for (; type != null; type = type.BaseType)
            {
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (method.Name == methodName)
                    {
                        return method;
                    }
                }
            }
            return null;
        }

        private class Due
        {
            public double time;

            public long frame;

            public Object owner;

            public Action action;
        }
    }
}
