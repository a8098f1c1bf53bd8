/*
 * Holds crop and tool counts that ReadGame fills right after BreedManager's values, in declaration
 * order from numberLuaMi to totalFood. Exit closes the crop panel.
 */
using UnityEngine;

/// <summary>
/// The crops and tools in the food storage, and the crop panel.
/// </summary>
public class CropManager : Singleton<CropManager>
{
    public int numberLuaMi;

    public int numberCaRot;

    public int numberNgo;

    public int numberMia;

    public int numberDauTuong;

    public int numberOaiHuong;

    public int numberTao;

    public int numberAnhDao;

    public int numberCaCao;

    public int numberCaPhe;

    public int numberPhucBon;

    public int numberManXoi;

    public int numberBulong;

    public int numberNail;

    public int numberSmallWooden;

    public int numberStoreFood;

    public bool stateStoreFood;

    public int totalFood;

    public GameObject panelCrop;

    /// <summary>
    /// Only panelCrop is deactivated, and the counts stay as they are.
    /// </summary>
    public void Exit()
    {
        this.panelCrop.SetActive(false);
    }
}
