using UnityEngine;

/// <summary>
/// An animal in a barn: its state, since timeStart, for totalTime seconds.
/// </summary>
public class Animals : MonoBehaviour
{
    public enum State
    {
        Hungry,
        Eating,
        Finish
    }

    public Animals.State stateEnum;

    public string timeStart = string.Empty;

    public int totalTime;
}
