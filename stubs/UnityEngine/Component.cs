// Stand-in for the Unity engine (a host program, not rebuilt): Component, Behaviour and
// MonoBehaviour, the base of every script, with Invoke and coroutines on the engine clock.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return this.gameObject.transform; }
        }

        public override string name
        {
            get { return this.gameObject.name; }
        }

        public T GetComponent<T>()
        {
            return this.gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public static void print(object message)
        {
            Console.WriteLine(message);
        }

        // Calls the method, public or private, once time seconds have passed.
        public void Invoke(string methodName, float time)
        {
            MethodInfo method = Engine.FindMethod(this.GetType(), methodName);
            Engine.Schedule(time, this, delegate
            {
                method.Invoke(this, null);
            });
        }

        // Runs the routine up to its first yield, and the rest as it falls due.
        public void StartCoroutine(IEnumerator routine)
        {
            if (!routine.MoveNext())
            {
                return;
            }
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            Engine.Schedule(wait != null ? wait.seconds : 0f, this, delegate
            {
                if (this.gameObject.activeInHierarchy)
                {
                    this.StartCoroutine(routine);
                }
            });
        }
    }
}
