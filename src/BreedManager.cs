/*
 * Holds item counts and a storage flag that LoadDataFromServer.ReadGame fills from a snapshot.
 * ReadGame reads suabo through stateStorage in exactly the order declared here, so reordering
 * these fields changes nothing, but reordering the reads would. Exit closes the breed panel.
 */
using UnityEngine;

/// <summary>
/// The animal products, made goods and tools in the item storage, and the breed panel.
/// </summary>
public class BreedManager : Singleton<BreedManager>
{
    public int suabo;

    public int trungga;

    public int thitlon;

    public int suade;

    public int thittho;

    public int longcuu;

    public int taga;

    public int tabo;

    public int talon;

    public int tade;

    public int tatho;

    public int tacuu;

    public int molasses;

    public int whitesugar;

    public int brownsugar;

    public int cream;

    public int cheese;

    public int butter;

    public int bread;

    public int wafers;

    public int biscuit;

    public int smack;

    public int beanie;

    public int sweater;

    public int cake1;

    public int cake2;

    public int cake3;

    public int popcorn1;

    public int popcorn2;

    public int cua;

    public int riu;

    public int phaoto;

    public int xeng;

    public int vandai;

    public int bangkeo;

    public int dinhoc;

    public int totalStorage;

    public int totalBreed;

    public bool stateStorage;

    public GameObject panelBreed;

    /// <summary>
    /// Only deactivates panelBreed, which Scenes builds as an inactive child of this object. The
    /// counts are untouched.
    /// </summary>
    public void Exit()
    {
        this.panelBreed.SetActive(false);
    }
}
