using UnityEngine;

/// <summary>
/// A fruit tree, growing since timeStart.
/// </summary>
public class FruitTrees : MonoBehaviour
{
    public string timeStart = string.Empty;
}
