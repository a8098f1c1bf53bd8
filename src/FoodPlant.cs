using UnityEngine;

/// <summary>
/// A plant growing on a field, since timeStart.
/// </summary>
public class FoodPlant : MonoBehaviour
{
    public string timeStart = string.Empty;
}
