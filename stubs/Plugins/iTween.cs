// Stand-in for iTween, a tweening plug-in that can't be had here: MoveTo moves an object's position
// in a straight line, so that it reaches the target once the given time has passed on the engine
// clock. A new move of the same object replaces the one under way.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        linear
    }

    private Vector3 from;

    private Vector3 to;

    private float startTime;

    private float time;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            hash[args[i]] = args[i + 1];
        }
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        iTween.MoveTo(target, (Vector3)args["position"], Convert.ToSingle(args["time"]));
    }

    public static void MoveTo(GameObject target, Vector3 position, float time)
    {
        UnityEngine.Object.Destroy(target.GetComponent<iTween>());
        iTween tween = target.AddComponent<iTween>();
        tween.from = target.transform.position;
        tween.to = position;
        tween.startTime = Time.time;
        tween.time = time;
    }

    private void Update()
    {
        float part = Math.Min(1f, (Time.time - this.startTime) / this.time);
        this.transform.position = this.from + (this.to - this.from) * part;
        if (part >= 1f)
        {
            UnityEngine.Object.Destroy(this);
        }
    }
}
