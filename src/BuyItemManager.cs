/// <summary>
/// The shop's maximum and owned counts, per item of the barn, animal and machine tabs.
/// </summary>
public class BuyItemManager : Singleton<BuyItemManager>
{
    public int[] arrayMaxShopChuong = new int[7];

    public int[] arrayMaxShopAnimal = new int[7];

    public int[] arrayMaxShopMayMoc = new int[7];

    public int[] arrayNumberShopChuong = new int[7];

    public int[] arrayNumberShopAnimal = new int[7];

    public int[] arrayNumberShopMayMoc = new int[7];
}
