using UnityEngine;

/// <summary>
/// A barn; its children but the last are its animals.
/// </summary>
public class Barns : MonoBehaviour
{
    public bool isState;
}
