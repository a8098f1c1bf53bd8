using UnityEngine;

/// <summary>
/// The plan panel.
/// </summary>
public class Plan : Singleton<Plan>
{
    public GameObject panelPlan;

    public void UnLock()
    {
        this.panelPlan.SetActive(false);
    }
}
