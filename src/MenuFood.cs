using UnityEngine;

/// <summary>
/// The food menu panel.
/// </summary>
public class MenuFood : Singleton<MenuFood>
{
    public GameObject panelMenu;

    public void Exit()
    {
        this.panelMenu.SetActive(false);
    }
}
