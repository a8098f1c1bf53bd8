/*
 * Drives the shop bar's five tabs and keeps its buttons in step with BuyItemManager and the
 * player's level. Each tab has a highlight in selectButton and a page in selectObject at the same
 * index, and the Bt handlers turn on exactly one pair. Every frame, Update rewrites the count and
 * cap labels for whichever of the first three tabs is highlighted. It then passes
 * GameManager.level to ItemBar, which unlocks buttons whose level threshold is reached. Buttons
 * are reached through child objects named Hide and LabelNumber, so the scene hierarchy must keep
 * those names.
 */
using UnityEngine;

public class ShopGUIManager : Singleton<ShopGUIManager>
{
    /// <summary>
    /// Tab highlights, indexed 0 to 4 in the order of the Bt handlers. All five are read, so the
    /// array needs at least five entries.
    /// </summary>
    public GameObject[] selectButton;

    /// <summary>
    /// Tab pages, paired index for index with selectButton.
    /// </summary>
    public GameObject[] selectObject;

    /// <summary>
    /// The count refreshes and ItemBar index up to 6 in buttonChuong, buttonAnimal and
    /// buttonMayMoc, so each needs at least seven entries. buttonTree needs at least five.
    /// </summary>
    public GameObject[] buttonChuong;

    public GameObject[] buttonAnimal;

    public GameObject[] buttonMayMoc;

    public GameObject[] buttonTree;

    public GameObject[] buttonTrangTri;

    /// <summary>
    /// Source of the owned counts and caps. It is cached in Start, which Unity runs before the
    /// first Update.
    /// </summary>
    private BuyItemManager buy;

    /// <summary>
    /// Opens on tab 0 and its page, the same state BtChuong produces.
    /// </summary>
    private void Start()
    {
        this.buy = Singleton<BuyItemManager>.Instance;
        this.ShowButton(true, false, false, false, false);
        this.Shop(true, false, false, false, false);
    }

    /// <summary>
    /// Label text is rewritten every frame rather than on change, so counts altered elsewhere show
    /// on the next frame. Tabs 3 and 4 have no count refresh. ItemBar runs whichever tab is open,
    /// so a button unlocks even while its page is hidden.
    /// </summary>
    private void Update()
    {
        if (this.selectButton[0].activeSelf)
        {
            this.ShowBarn();
        }
        if (this.selectButton[1].activeSelf)
        {
            this.ShowAnimal();
        }
        if (this.selectButton[2].activeSelf)
        {
            this.ShowMachines();
        }
        this.ItemBar(Singleton<GameManager>.Instance.level);
    }

    /// <summary>
    /// Each handler passes a single true flag at the matching index to both ShowButton and Shop, so
    /// the highlight and the page change together.
    /// </summary>
    public void BtChuong()
    {
        this.ShowButton(true, false, false, false, false);
        this.Shop(true, false, false, false, false);
    }

    public void BtAnimal()
    {
        this.ShowButton(false, true, false, false, false);
        this.Shop(false, true, false, false, false);
    }

    public void BtMayMoc()
    {
        this.ShowButton(false, false, true, false, false);
        this.Shop(false, false, true, false, false);
    }

    public void BtTree()
    {
        this.ShowButton(false, false, false, true, false);
        this.Shop(false, false, false, true, false);
    }

    public void BtTrangTri()
    {
        this.ShowButton(false, false, false, false, true);
        this.Shop(false, false, false, false, true);
    }

    /// <summary>
    /// Writes all five highlights from the flags. Every index is set, so the previously active tab
    /// is switched off.
    /// </summary>
    private void ShowButton(bool c, bool a, bool m, bool t, bool tt)
    {
        this.selectButton[0].SetActive(c);
        this.selectButton[1].SetActive(a);
        this.selectButton[2].SetActive(m);
        this.selectButton[3].SetActive(t);
        this.selectButton[4].SetActive(tt);
    }

    /// <summary>
    /// Same pattern for the pages. Passing all false would hide every page.
    /// </summary>
    private void Shop(bool c, bool a, bool m, bool t, bool tt)
    {
        this.selectObject[0].SetActive(c);
        this.selectObject[1].SetActive(a);
        this.selectObject[2].SetActive(m);
        this.selectObject[3].SetActive(t);
        this.selectObject[4].SetActive(tt);
    }

    /// <summary>
    /// Thresholds are cumulative, so each passed test adds its buttons on top of those from lower
    /// tests. At level 10 the tests for 2, 5, 7, 8 and 10 pass, giving eleven Item calls. At 26,
    /// the strict tests further down still fail. The method only ever enables buttons, so nothing
    /// here relocks one if the level drops, and the same calls repeat every frame.
    /// </summary>
    public void ItemBar(int level)
    {
        if (level >= 2)
        {
            this.Item(this.buttonChuong[1]);
            this.Item(this.buttonAnimal[0]);
            this.Item(this.buttonMayMoc[0]);
        }
        if (level >= 5)
        {
            this.Item(this.buttonMayMoc[1]);
        }
        if (level >= 7)
        {
            this.Item(this.buttonChuong[2]);
            this.Item(this.buttonAnimal[1]);
        }
        if (level >= 8)
        {
            this.Item(this.buttonMayMoc[5]);
        }
        if (level >= 10)
        {
            this.Item(this.buttonChuong[3]);
            this.Item(this.buttonAnimal[2]);
            this.Item(this.buttonAnimal[6]);
            this.Item(this.buttonMayMoc[2]);
        }
        if (level >= 12)
        {
            this.Item(this.buttonMayMoc[3]);
        }
        if (level >= 13)
        {
            this.Item(this.buttonMayMoc[4]);
        }
        if (level >= 15)
        {
            this.Item(this.buttonChuong[5]);
            this.Item(this.buttonAnimal[4]);
            // Tree buttons go through ShowTree, which leaves LabelNumber untouched.
            this.ShowTree(this.buttonTree[0]);
        }
        if (level >= 18)
        {
            this.ShowTree(this.buttonTree[1]);
        }
        if (level >= 20)
        {
            this.Item(this.buttonChuong[6]);
            this.Item(this.buttonAnimal[5]);
            this.Item(this.buttonMayMoc[6]);
        }
        if (level >= 22)
        {
            this.ShowTree(this.buttonTree[2]);
        }
        // These comparisons are strict, so they first pass at 27 and 31, unlike the inclusive
        // tests above.
        if (level > 26)
        {
            this.Item(this.buttonChuong[4]);
            this.Item(this.buttonAnimal[3]);
            this.ShowTree(this.buttonTree[3]);
        }
        if (level > 30)
        {
            this.ShowTree(this.buttonTree[4]);
        }
    }

    /// <summary>
    /// Makes a button usable. It switches its collider on so it can receive clicks, hides the Hide
    /// overlay child and shows the LabelNumber child. transform.Find returns null for a missing
    /// child, which would throw here.
    /// </summary>
    private void Item(GameObject obj)
    {
        obj.GetComponent<Collider>().enabled = true;
        obj.transform.Find("Hide").gameObject.SetActive(false);
        obj.transform.Find("LabelNumber").gameObject.SetActive(true);
    }

    /// <summary>
    /// Writes the owned count and "/ max" for the first count buttons; count must not exceed the
    /// length of any of the three arrays.
    /// </summary>
    private void ShowNumber(GameObject[] button, int count, int[] number, int[] max)
    {
        // With count 3, buttons 0 to 2 get number[i] in LabelNumber and "/ " plus max[i] in that
        // label's first child. Note the space after the slash.
        for (int i = 0; i < count; i++)
        {
            button[i].transform.Find("LabelNumber").gameObject.GetComponent<UILabel>().text = string.Empty + number[i];
            button[i].transform.Find("LabelNumber").transform.GetChild(0).GetComponent<UILabel>().text = "/ " + max[i];
        }
    }

    /// <summary>
    /// Puts the owned count in LabelNumber and "/" plus the cap in its first child for Chuong slots
    /// 0 to 6, using the same index in the button and data arrays. Buttons that ItemBar has not
    /// unlocked yet are updated too.
    /// </summary>
    private void ShowBarn()
    {
        this.buttonChuong[0].transform.Find("LabelNumber").gameObject.GetComponent<UILabel>().text = string.Empty + this.buy.arrayNumberShopChuong[0];
        this.buttonChuong[0].transform.Find("LabelNumber").transform.GetChild(0).GetComponent<UILabel>().text = "/" + this.buy.arrayMaxShopChuong[0];
        this.buttonChuong[1].transform.Find("LabelNumber").gameObject.GetComponent<UILabel>().text = string.Empty + this.buy.arrayNumberShopChuong[1];
        this.buttonChuong[1].transform.Find("LabelNumber").transform.GetChild(0).GetComponent<UILabel>().text = "/" + this.buy.arrayMaxShopChuong[1];
        this.buttonChuong[2].transform.Find("LabelNumber").gameObject.GetComponent<UILabel>().text = string.Empty + this.buy.arrayNumberShopChuong[2];
        this.buttonChuong[2].transform.Find("LabelNumber").transform.GetChild(0).GetComponent<UILabel>().text = "/" + this.buy.arrayMaxShopChuong[2];
        this.buttonChuong[3].transform.Find("LabelNumber").gameObject.GetComponent<UILabel>().text = string.Empty + this.buy.arrayNumberShopChuong[3];
        this.buttonChuong[3].transform.Find("LabelNumber").transform.GetChild(0).GetComponent<UILabel>().text = "/" + this.buy.arrayMaxShopChuong[3];
        this.buttonChuong[4].transform.Find("LabelNumber").gameObject.GetComponent<UILabel>().text = string.Empty + this.buy.arrayNumberShopChuong[4];
        this.buttonChuong[4].transform.Find("LabelNumber").transform.GetChild(0).GetComponent<UILabel>().text = "/" + this.buy.arrayMaxShopChuong[4];
        this.buttonChuong[5].transform.Find("LabelNumber").gameObject.GetComponent<UILabel>().text = string.Empty + this.buy.arrayNumberShopChuong[5];
        this.buttonChuong[5].transform.Find("LabelNumber").transform.GetChild(0).GetComponent<UILabel>().text = "/" + this.buy.arrayMaxShopChuong[5];
        this.buttonChuong[6].transform.Find("LabelNumber").gameObject.GetComponent<UILabel>().text = string.Empty + this.buy.arrayNumberShopChuong[6];
        this.buttonChuong[6].transform.Find("LabelNumber").transform.GetChild(0).GetComponent<UILabel>().text = "/" + this.buy.arrayMaxShopChuong[6];
    }

    /// <summary>
    /// Same layout for the seven animal slots. Index 6 unlocks at level 10 together with index 2.
    /// </summary>
    private void ShowAnimal()
    {
        this.buttonAnimal[0].transform.Find("LabelNumber").gameObject.GetComponent<UILabel>().text = string.Empty + this.buy.arrayNumberShopAnimal[0];
        this.buttonAnimal[0].transform.Find("LabelNumber").transform.GetChild(0).GetComponent<UILabel>().text = "/" + this.buy.arrayMaxShopAnimal[0];
        this.buttonAnimal[1].transform.Find("LabelNumber").gameObject.GetComponent<UILabel>().text = string.Empty + this.buy.arrayNumberShopAnimal[1];
        this.buttonAnimal[1].transform.Find("LabelNumber").transform.GetChild(0).GetComponent<UILabel>().text = "/" + this.buy.arrayMaxShopAnimal[1];
        this.buttonAnimal[2].transform.Find("LabelNumber").gameObject.GetComponent<UILabel>().text = string.Empty + this.buy.arrayNumberShopAnimal[2];
        this.buttonAnimal[2].transform.Find("LabelNumber").transform.GetChild(0).GetComponent<UILabel>().text = "/" + this.buy.arrayMaxShopAnimal[2];
        this.buttonAnimal[3].transform.Find("LabelNumber").gameObject.GetComponent<UILabel>().text = string.Empty + this.buy.arrayNumberShopAnimal[3];
        this.buttonAnimal[3].transform.Find("LabelNumber").transform.GetChild(0).GetComponent<UILabel>().text = "/" + this.buy.arrayMaxShopAnimal[3];
        this.buttonAnimal[4].transform.Find("LabelNumber").gameObject.GetComponent<UILabel>().text = string.Empty + this.buy.arrayNumberShopAnimal[4];
        this.buttonAnimal[4].transform.Find("LabelNumber").transform.GetChild(0).GetComponent<UILabel>().text = "/" + this.buy.arrayMaxShopAnimal[4];
        this.buttonAnimal[5].transform.Find("LabelNumber").gameObject.GetComponent<UILabel>().text = string.Empty + this.buy.arrayNumberShopAnimal[5];
        this.buttonAnimal[5].transform.Find("LabelNumber").transform.GetChild(0).GetComponent<UILabel>().text = "/" + this.buy.arrayMaxShopAnimal[5];
        this.buttonAnimal[6].transform.Find("LabelNumber").gameObject.GetComponent<UILabel>().text = string.Empty + this.buy.arrayNumberShopAnimal[6];
        this.buttonAnimal[6].transform.Find("LabelNumber").transform.GetChild(0).GetComponent<UILabel>().text = "/" + this.buy.arrayMaxShopAnimal[6];
    }

    /// <summary>
    /// Same layout for the seven machine slots, whose caps RewardManager sets to 1 at the unlocking
    /// level.
    /// </summary>
    private void ShowMachines()
    {
        this.buttonMayMoc[0].transform.Find("LabelNumber").gameObject.GetComponent<UILabel>().text = string.Empty + this.buy.arrayNumberShopMayMoc[0];
        this.buttonMayMoc[0].transform.Find("LabelNumber").transform.GetChild(0).GetComponent<UILabel>().text = "/" + this.buy.arrayMaxShopMayMoc[0];
        this.buttonMayMoc[1].transform.Find("LabelNumber").gameObject.GetComponent<UILabel>().text = string.Empty + this.buy.arrayNumberShopMayMoc[1];
        this.buttonMayMoc[1].transform.Find("LabelNumber").transform.GetChild(0).GetComponent<UILabel>().text = "/" + this.buy.arrayMaxShopMayMoc[1];
        this.buttonMayMoc[2].transform.Find("LabelNumber").gameObject.GetComponent<UILabel>().text = string.Empty + this.buy.arrayNumberShopMayMoc[2];
        this.buttonMayMoc[2].transform.Find("LabelNumber").transform.GetChild(0).GetComponent<UILabel>().text = "/" + this.buy.arrayMaxShopMayMoc[2];
        this.buttonMayMoc[3].transform.Find("LabelNumber").gameObject.GetComponent<UILabel>().text = string.Empty + this.buy.arrayNumberShopMayMoc[3];
        this.buttonMayMoc[3].transform.Find("LabelNumber").transform.GetChild(0).GetComponent<UILabel>().text = "/" + this.buy.arrayMaxShopMayMoc[3];
        this.buttonMayMoc[4].transform.Find("LabelNumber").gameObject.GetComponent<UILabel>().text = string.Empty + this.buy.arrayNumberShopMayMoc[4];
        this.buttonMayMoc[4].transform.Find("LabelNumber").transform.GetChild(0).GetComponent<UILabel>().text = "/" + this.buy.arrayMaxShopMayMoc[4];
        this.buttonMayMoc[5].transform.Find("LabelNumber").gameObject.GetComponent<UILabel>().text = string.Empty + this.buy.arrayNumberShopMayMoc[5];
        this.buttonMayMoc[5].transform.Find("LabelNumber").transform.GetChild(0).GetComponent<UILabel>().text = "/" + this.buy.arrayMaxShopMayMoc[5];
        this.buttonMayMoc[6].transform.Find("LabelNumber").gameObject.GetComponent<UILabel>().text = string.Empty + this.buy.arrayNumberShopMayMoc[6];
        this.buttonMayMoc[6].transform.Find("LabelNumber").transform.GetChild(0).GetComponent<UILabel>().text = "/" + this.buy.arrayMaxShopMayMoc[6];
    }

    /// <summary>
    /// Like Item, but LabelNumber is not shown, because this class writes no count label for tree
    /// buttons.
    /// </summary>
    private void ShowTree(GameObject obj)
    {
        obj.GetComponent<Collider>().enabled = true;
        obj.transform.Find("Hide").gameObject.SetActive(false);
    }
}
