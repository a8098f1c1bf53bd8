using UnityEngine;

/// <summary>
/// A machine and its queue of five goods: the good, the time it takes, and the good completed.
/// </summary>
public class Machines : MonoBehaviour
{
    public int numberOStart;

    public bool isState;

    public string timeStart = string.Empty;

    public int prossed;

    public int count;

    public string[] processFodd = new string[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };

    public int[] timeFood = new int[5];

    public string[] completedFood = new string[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
}
