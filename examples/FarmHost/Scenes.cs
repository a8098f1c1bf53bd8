/*
 * Builds the Farm or View scene in code. Load clears the engine, sets the level list and name,
 * calls the builder and runs one frame. The builders create objects with Make, attach the game's
 * components and fill their fields, either directly or by field name through Set. Order matters
 * throughout: Panel and GameObject.Find locate objects by name, so those objects must already
 * exist, and Give relies on the array order that Layout returns. product holds the prefab that the
 * spawn command copies.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the Farm and View scenes that Unity would load: the objects that the scripts look up by
/// name or are handed in the Inspector, with the components and children that the code reads. Art
/// is blank placeholder sprites named after their item.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Seconds per frame. Load's first frame, the key command and the wait command all pass this
    /// value to the engine.
    /// </summary>
    public const float FrameLength = 0.1f;

    /// <summary>
    /// Assigned only by the Farm build.
    /// </summary>
    public static GameObject product;

    /// <summary>
    /// Empties the engine, builds the scene under its name and runs its first frame.
    /// </summary>
    public static void Load(string name)
    {
        // The engine is emptied first, so a second Load starts from no objects.
        Engine.Clear();
        Application.levels = new string[] { "Menu", "Farm", "View", "Thank" };
        Application.loadedLevelName = name;
        if (name == "Farm")
        {
            Scenes.BuildFarm();
        }
        else if (name == "View")
        {
            Scenes.BuildView();
        }
        else
        {
            // Any other name throws after the engine has been cleared and before any frame runs.
            throw new ArgumentException("No scene " + name + ": Farm or View");
        }
        // The first frame runs only once every object and field is in place.
        Engine.Frame(Scenes.FrameLength);
    }

    private static void BuildFarm()
    {
        Scenes.Managers();
        // The receiver is evaluated before the right-hand side, so the Plan object exists when
        // Panel looks it up by name to parent PanelPlan under it. The same holds for each panel
        // built this way.
        Scenes.Make("Plan", null, 0f, 0f).AddComponent<Plan>().panelPlan = Scenes.Panel("PanelPlan", "Plan");
        Scenes.Make("MenuFood", null, 0f, 0f).AddComponent<MenuFood>().panelMenu = Scenes.Panel("PanelMenuFood", "MenuFood");
        RewardManager reward = Scenes.Make("RewardManager", null, 0f, 0f).AddComponent<RewardManager>();
        reward.panelReward = Scenes.Panel("PanelReward", "RewardManager");
        // The five reward labels sit under the closed reward panel, so they are inactive in the
        // hierarchy until it opens.
        reward.item1 = Scenes.Label("Reward1", reward.panelReward.transform);
        reward.item2 = Scenes.Label("Reward2", reward.panelReward.transform);
        reward.item3 = Scenes.Label("Reward3", reward.panelReward.transform);
        reward.item4 = Scenes.Label("Reward4", reward.panelReward.transform);
        reward.item5 = Scenes.Label("Reward5", reward.panelReward.transform);
        UiControl ui = Scenes.Make("UiControl", null, 0f, 0f).AddComponent<UiControl>();
        // Hud must run before Shop, which parents the shop under the PanelShop object that Hud
        // stores in ui.
        Scenes.Hud(ui);
        Scenes.Shop(ui.PanelShop.transform);
        // One layout is built and handed to both Save and SaveGame, so both hold the same objects.
        GameObject[] layout = Scenes.Layout();
        Save save = Scenes.Make("Save", null, 0f, 0f).AddComponent<Save>();
        save.panelExit = Scenes.Panel("PanelExit", "Save");
        // Car already exists because Managers ran first. GameObject.Find sees only active objects.
        save.car = GameObject.Find("Car");
        Scenes.Give(save, layout);
        Scenes.Give(Scenes.Make("SaveGame", null, 0f, 0f).AddComponent<SaveGame>(), layout);
        Scenes.Make("SoundManager", null, 0f, 0f).AddComponent<SoundManager>();
        Scenes.Make("Nhaluongthuc", null, -4f, 2f);
        Scenes.Make("Nhathucpham", null, 4f, 2f);
        Scenes.Make("Clound1", null, 0f, 1.7f);
        Scenes.Make("Clound2", null, 0f, -1.41f);
        Scenes.Product();
        Scenes.ScrollView();
    }

    private static void BuildView()
    {
        Scenes.Managers();
        GameObject panel = Scenes.Make("PanelView", null, 0f, 0f);
        panel.AddComponent<Animator>();
        panel.AddComponent<PanelView>();
        LoadNameView list = Scenes.Make("LoadNameView", null, 0f, 0f).AddComponent<LoadNameView>();
        list.scrollRect = Scenes.Make("ScrollRect", panel.transform, 0f, 0f).AddComponent<ScrollRect>();
        list.grid = Scenes.Make("Grid", list.scrollRect.transform, 0f, 0f).AddComponent<GridLayoutGroup>();
        list.scrollBar = Scenes.Make("Scrollbar", panel.transform, 2f, 0f).AddComponent<Scrollbar>();
        // The row template is created with a RectTransform and left at the root. It is passed to
        // Engine.Asset and becomes the list's item.
        GameObject row = new GameObject("Row", typeof(RectTransform));
        ItemView itemView = row.AddComponent<ItemView>();
        itemView.textStt = Scenes.Make("Stt", row.transform, 0f, 0f).AddComponent<Text>();
        itemView.textName = Scenes.Make("Name", row.transform, 1f, 0f).AddComponent<Text>();
        Engine.Asset(row);
        list.item = row;
        LoadDataFromServer data = Scenes.Make("LoadDataFromServer", null, 0f, 0f).AddComponent<LoadDataFromServer>();
        // Both labels are children of this object's own transform.
        data.messenger = Scenes.Label("Messenger", data.transform);
        data.namePlayer = Scenes.Label("NamePlayer", data.transform);
        data.car = GameObject.Find("Car");
        // View builds its own layout so that AnalyzeData has children to match by index: four
        // fields, three barns, two machines, and three each of trees, obstacles and decorations.
        Scenes.Give(data, Scenes.Layout());
        // UiControl and UicontrolView each get their own HUD objects under the same field names,
        // as Hud's reflection expects.
        Scenes.Hud(Scenes.Make("UiControl", null, 0f, 0f).AddComponent<UiControl>());
        Scenes.Hud(Scenes.Make("UicontrolView", null, 0f, 0f).AddComponent<UicontrolView>());
    }

    private static void Managers()
    {
        // Shared by both scenes. Each manager's object is made before its panel is parented under
        // it, and Car is made here so that later lookups of "Car" succeed.
        Scenes.Make("GameManager", null, 0f, 0f).AddComponent<GameManager>();
        Scenes.Make("CropManager", null, 0f, 0f).AddComponent<CropManager>().panelCrop = Scenes.Panel("PanelCrop", "CropManager");
        Scenes.Make("BreedManager", null, 0f, 0f).AddComponent<BreedManager>().panelBreed = Scenes.Panel("PanelBreed", "BreedManager");
        Scenes.Make("BuyItemManager", null, 0f, 0f).AddComponent<BuyItemManager>();
        Scenes.Make("Car", null, 6f, -2f).AddComponent<Car>();
        Scenes.Make("SaveData", null, 0f, 0f).AddComponent<SaveData>();
    }

    /// <summary>
    /// The HUD of UiControl or UicontrolView, which name the same fields: the shop and move-down
    /// buttons, the shop panel, the volume, sound and move icons, and the four labels.
    /// </summary>
    private static void Hud(MonoBehaviour control)
    {
        Transform parent = control.transform;
        // Set writes by field name, so these names must be public fields on whichever control is
        // passed. ButtonShop and ButtonMoveDown share one position.
        Scenes.Set(control, "ButtonShop", Scenes.Make("ButtonShop", parent, 0.9f, -0.9f));
        Scenes.Set(control, "ButtonMoveDown", Scenes.Make("ButtonMoveDown", parent, 0.9f, -0.9f));
        Scenes.Set(control, "PanelShop", Scenes.Make("PanelShop", parent, -0.78f, 0.442f));
        Scenes.Set(control, "volume", Scenes.Icons("Volume", parent));
        Scenes.Set(control, "sound", Scenes.Icons("Sound", parent));
        Scenes.Set(control, "move", Scenes.Icons("Move", parent));
        Scenes.Set(control, "star", Scenes.Label("LabelLevel", parent));
        Scenes.Set(control, "gold", Scenes.Label("LabelGold", parent));
        Scenes.Set(control, "ruby", Scenes.Label("LabelRuby", parent));
        Scenes.Set(control, "score", Scenes.Label("LabelExperience", parent));
    }

    private static GameObject[] Icons(string name, Transform parent)
    {
        // The Off icon is made first and deactivated, but the array lists On first: index 0 is the
        // active On icon and index 1 the inactive Off icon.
        GameObject off = Scenes.Make(name + "Off", parent, 0f, 0f);
        off.SetActive(false);
        return new GameObject[] { Scenes.Make(name + "On", parent, 0f, 0f), off };
    }

    /// <summary>
    /// The shop's five tabs, each with its marker and its panel of item buttons. A button has a
    /// collider, a "Hide" cover, and a "LabelNumber" count whose first child is the "/max" label;
    /// the patch button is open from the start, the others stay covered until ItemBar opens them.
    /// </summary>
    private static void Shop(Transform parent)
    {
        ShopGUIManager shop = Scenes.Make("ShopGUIManager", parent, 0f, 0f).AddComponent<ShopGUIManager>();
        // tabs and counts run in parallel, giving 7, 7, 7, 5 and 3 buttons. The i-th entry of
        // every array below belongs to the same tab.
        string[] tabs = new string[] { "Chuong", "Animal", "MayMoc", "Tree", "TrangTri" };
        int[] counts = new int[] { 7, 7, 7, 5, 3 };
        shop.selectButton = new GameObject[5];
        shop.selectObject = new GameObject[5];
        GameObject[][] buttons = new GameObject[5][];
        for (int i = 0; i < 5; i++)
        {
            // Tab markers step 0.25 apart from -0.5, giving -0.5, -0.25, 0, 0.25 and 0.5.
            shop.selectButton[i] = Scenes.Make("Select" + tabs[i], shop.transform, -0.5f + 0.25f * i, 0.3f);
            shop.selectObject[i] = Scenes.Make("Shop" + tabs[i], shop.transform, 0f, 0f);
            buttons[i] = new GameObject[counts[i]];
            for (int j = 0; j < counts[i]; j++)
            {
                // Buttons step 0.2 from -0.6, so the seventh sits at 0.6. Each starts with its
                // collider off, its Hide cover active and its count hidden.
                GameObject button = Scenes.Make("Button" + tabs[i] + j, shop.selectObject[i].transform, -0.6f + 0.2f * j, 0f);
                button.AddComponent<Collider>().enabled = false;
                Scenes.Make("Hide", button.transform, 0f, 0f);
                UILabel number = Scenes.Label("LabelNumber", button.transform);
                // LabelMax is the first child of LabelNumber, so hiding the count hides it too.
                Scenes.Label("LabelMax", number.transform);
                number.gameObject.SetActive(false);
                buttons[i][j] = button;
            }
        }
        shop.buttonChuong = buttons[0];
        shop.buttonAnimal = buttons[1];
        shop.buttonMayMoc = buttons[2];
        shop.buttonTree = buttons[3];
        shop.buttonTrangTri = buttons[4];
        // Only the first Chuong button is opened: collider on, cover off and count shown.
        shop.buttonChuong[0].GetComponent<Collider>().enabled = true;
        shop.buttonChuong[0].transform.Find("Hide").gameObject.SetActive(false);
        shop.buttonChuong[0].transform.Find("LabelNumber").gameObject.SetActive(true);
    }

    /// <summary>
    /// The harvested product's prefab, with Havert and its sprite arrays; slots that no product
    /// uses are named after their array and index.
    /// </summary>
    private static void Product()
    {
        Scenes.product = new GameObject("Product");
        Scenes.product.AddComponent<SpriteRenderer>();
        Havert havert = Scenes.product.AddComponent<Havert>();
        // An empty name takes the array name and index, so slot 5 here is named foodPlant5.
        havert.foodPlant = Scenes.Sprites("foodPlant", "Wheat", "Corn", "Sugarcane", "Carrot", "Soybean", string.Empty, "Lavender");
        havert.animals = Scenes.Sprites("animals", "Chicken", "Rabbit", "Cow", "Pig", "Sheep", "Goat", "Fish");
        havert.foodMill = Scenes.Sprites("foodMill", "Chicken Feed", "Cow Feed", "Fish Feed", "Pig Feed", "Rabbit Feed", "Sheep Feed", "Goat Feed");
        havert.foodSugar = Scenes.Sprites("foodSugar", "Molasses", "White Sugar", "Brown Sugar");
        havert.foodDaily = Scenes.Sprites("foodDaily", "Cream", "Cheese", "Butter");
        havert.foodBackery = Scenes.Sprites("foodBackery", "Bread", "Wafers", "Biscuit");
        havert.foodLoom = Scenes.Sprites("foodLoom", "Smack", "Beanie", "Sweater");
        havert.foodPie = Scenes.Sprites("foodPie", "Cake 1", "Cake 2", "Cake 3");
        havert.foodPopcorn = Scenes.Sprites("foodPopcorn", "Popcorn 1", "Popcorn 2");
        Engine.Asset(Scenes.product);
    }

    private static Sprite[] Sprites(string array, params string[] names)
    {
        Sprite[] sprites = new Sprite[names.Length];
        for (int i = 0; i < names.Length; i++)
        {
            sprites[i] = new Sprite();
            // Only an empty entry is renamed, and every other entry keeps its given name.
            sprites[i].name = names[i] != string.Empty ? names[i] : array + i;
        }
        return sprites;
    }

    /// <summary>
    /// A clipped scroll view that scrolls sideways only, whose items centre on click.
    /// </summary>
    private static void ScrollView()
    {
        GameObject view = Scenes.Make("ScrollView", null, 0f, -3f);
        view.AddComponent<UIPanel>().clipping = UIDrawCall.Clipping.SoftClip;
        view.AddComponent<UIScrollView>().canMoveVertically = false;
        GameObject grid = Scenes.Make("Grid", view.transform, 0f, 0f);
        // The four items under Grid step 1.5 sideways and 0.5 up, and each centres on click.
        for (int i = 0; i < 4; i++)
        {
            Scenes.Make("Item" + i, grid.transform, 1.5f * i, 0.5f * i).AddComponent<UICenterOnClick>();
        }
    }

    /// <summary>
    /// The farm's layout, a few of each: fields with their plants, barns whose last child is no
    /// animal, machines, fruit trees, obstacles and decorations. Some of each are put away.
    /// </summary>
    private static GameObject[] Layout()
    {
        GameObject path = Scenes.Make("Path", null, -2f, 0f);
        // Field 0 grows Wheat, field 1 Corn, field 2 nothing and field 3 Wheat. Each field gets
        // both a Wheat and a Corn child, and only the listed one stays active, so field 2 has none
        // active.
        string[] plants = new string[] { "Wheat", "Corn", string.Empty, "Wheat" };
        for (int i = 0; i < 4; i++)
        {
            GameObject field = Scenes.Make("Dat" + i, path.transform, i, 0f);
            // The empty field 2 gets state 0, and the others get 1.
            field.AddComponent<Dat>().state = i == 2 ? 0 : 1;
            foreach (string name in new string[] { "Wheat", "Corn" })
            {
                GameObject plant = Scenes.Make(name, field.transform, 0f, 0f);
                plant.AddComponent<FoodPlant>().timeStart = "12-01-2026 08:0" + i + ":00";
                plant.SetActive(name == plants[i]);
            }
            // Field 3 is put away, leaving three fields active.
            field.SetActive(i < 3);
        }
        GameObject barns = Scenes.Make("Barn", null, 2f, 2f);
        string[] animals = new string[] { "Chicken", "Cow", "Pig" };
        for (int i = 0; i < 3; i++)
        {
            GameObject barn = Scenes.Make("Barn" + i, barns.transform, 2f * i, 0f);
            // Only barn 0 has isState set.
            barn.AddComponent<Barns>().isState = i == 0;
            for (int j = 0; j < 3; j++)
            {
                // Barn i holds three animals named from animals[i], such as Cow0 to Cow2 in barn
                // 1, with totalTime 60, 120 and 180. The third animal is inactive.
                GameObject animal = Scenes.Make(animals[i] + j, barn.transform, 0.3f * j, 0f);
                animal.tag = "Animal";
                animal.AddComponent<Animals>().timeStart = "12-01-2026 09:00:00";
                animal.GetComponent<Animals>().totalTime = 60 * (j + 1);
                animal.SetActive(j < 2);
            }
            // Fence is made after the animals, so it is each barn's last child, which ReadBarn
            // skips.
            Scenes.Make("Fence", barn.transform, 0f, -0.5f);
            // Barn 2 is put away, leaving two barns active.
            barn.SetActive(i < 2);
        }
        GameObject machines = Scenes.Make("Machines", null, -2f, -2f);
        for (int i = 0; i < 2; i++)
        {
            Machines machine = Scenes.Make("Machine" + i, machines.transform, 1.5f * i, 0f).AddComponent<Machines>();
            // Only the first slot of each machine's process and time arrays is set here.
            machine.processFodd[0] = "Chicken Feed";
            machine.timeFood[0] = 300;
            machine.timeStart = "12-01-2026 10:00:00";
            // Only Machine0 stays active.
            machine.gameObject.SetActive(i == 0);
        }
        GameObject fruittree = Scenes.Make("FruitTree", null, 4f, -1f);
        GameObject objecthavoc = Scenes.Make("ObjectHavoc", null, -4f, -1f);
        GameObject trangtri = Scenes.Make("TrangTri", null, 0f, 3f);
        for (int i = 0; i < 3; i++)
        {
            Scenes.Make("FruitTree" + i, fruittree.transform, 0.8f * i, 0f).AddComponent<FruitTrees>().timeStart = "12-01-2026 11:00:00";
            // Havoc1 is the only inactive obstacle and Decor0 the only active decoration. The tree
            // just made, child i, stays active for i equal to 0 or 1.
            Scenes.Make("Havoc" + i, objecthavoc.transform, 0.8f * i, 0f).SetActive(i != 1);
            Scenes.Make("Decor" + i, trangtri.transform, 0.8f * i, 0f).SetActive(i == 0);
            fruittree.transform.GetChild(i).gameObject.SetActive(i < 2);
        }
        // This order must match Give's field names index by index.
        return new GameObject[] { path, barns, machines, fruittree, trangtri, objecthavoc };
    }

    /// <summary>
    /// Hands the layout to the fields that name its parts, as the Inspector does; SaveGame names
    /// the obstacles objecHavoc.
    /// </summary>
    private static void Give(MonoBehaviour owner, GameObject[] layout)
    {
        // The six names line up with Layout's array, and only the last one changes with the
        // owner's type.
        string[] fields = new string[] { "path", "barn", "machines", "fruittree", "trangtri", owner is SaveGame ? "objecHavoc" : "objecthavoc" };
        for (int i = 0; i < fields.Length; i++)
        {
            Scenes.Set(owner, fields[i], layout[i]);
        }
    }

    private static GameObject Make(string name, Transform parent, float x, float y)
    {
        GameObject go = new GameObject(name);
        // The parent is set first, then localPosition, so x and y are relative to the parent. A
        // null parent leaves the object at the root.
        go.transform.SetParent(parent);
        go.transform.localPosition = new Vector3(x, y, 0f);
        return go;
    }

    /// <summary>
    /// A closed panel under the named object.
    /// </summary>
    private static GameObject Panel(string name, string owner)
    {
        // The owner is found by name, so it must already exist and be active. The panel starts
        // inactive.
        GameObject panel = Scenes.Make(name, GameObject.Find(owner).transform, 0f, 0f);
        panel.SetActive(false);
        return panel;
    }

    private static UILabel Label(string name, Transform parent)
    {
        return Scenes.Make(name, parent, 0f, 0f).AddComponent<UILabel>();
    }

    private static void Set(MonoBehaviour control, string field, object value)
    {
        // GetField finds only public fields with this exact name. A name with no such field
        // returns null, and SetValue then throws.
        control.GetType().GetField(field).SetValue(control, value);
    }
}
