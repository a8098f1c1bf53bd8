using UnityEngine;

/// <summary>
/// A field of the farm; its children are the plants that can grow on it.
/// </summary>
public class Dat : MonoBehaviour
{
    public int state;

    public int statePlant;
}
