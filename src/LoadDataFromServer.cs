/*
 * Fills the View scene from a farm snapshot string and shows load messages and the visited
 * player's name. AnalyzeData splits the text into numbered sections and sends each one to a
 * reader. Each reader consumes the section's comma-separated values in a fixed order through Next,
 * which advances the shared values and index state. Objects are matched by position among the
 * children of the layout roots, so the snapshot must list as many children, in the same order, as
 * the scene holds.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The "View" scene's side of the other players' farms: tells how the list of farms loads, shows
/// the visited player's name, and sets the scene to a farm's snapshot as Save.CreateData writes it.
/// </summary>
public class LoadDataFromServer : Singleton<LoadDataFromServer>
{
    public UILabel messenger;

    public UILabel namePlayer;

    public GameObject path;

    public GameObject barn;

    public GameObject machines;

    public GameObject fruittree;

    public GameObject trangtri;

    public GameObject objecthavoc;

    public GameObject car;

    /// <summary>
    /// The values of the section being read. index is the next unread slot; AnalyzeData resets it
    /// for each section and every Next call advances it.
    /// </summary>
    private string[] values;

    private int index;

    public void MessengerNotice()
    {
        this.messenger.text = "Loading the farms...";
    }

    public void Messanger()
    {
        this.messenger.text = "The farms could not be loaded";
    }

    public void MessengerSunceful()
    {
        this.messenger.text = "The farms have loaded";
    }

    public void SetNamePlayer(int index)
    {
        // The name is entry index of LoadNameView's name, so index must lie within it.
        this.namePlayer.text = Singleton<LoadNameView>.Instance.name[index];
    }

    /// <summary>
    /// Each section is "@" and its number, or "0" for the car, then "$" and its values, each
    /// followed by a comma, in the order that Save writes them. Objects are matched by child index.
    /// </summary>
    public void AnalyzeData(string content)
    {
        // An empty snapshot changes nothing.
        if (content.Equals(string.Empty))
        {
            return;
        }
        // The car section comes first with no leading "@", as in "0$GoHome,40,7,@1$...", so
        // splitting on "@" yields one piece per section. The trailing comma leaves one empty value
        // at the end of each piece.
        foreach (string section in content.Split('@'))
        {
            string[] part = section.Split('$');
            this.values = part[1].Split(',');
            this.index = 0;
            // Section numbers other than 0 to 7 are skipped. Sections are read in the order they
            // appear.
            switch (part[0])
            {
                case "0":
                    this.ReadCar();
                    break;
                case "1":
                    this.ReadGame();
                    break;
                case "2":
                    this.ReadPath();
                    break;
                case "3":
                    this.ReadBarn();
                    break;
                case "4":
                    this.ReadMachines();
                    break;
                case "5":
                    this.ReadObjectHavoc();
                    break;
                case "6":
                    this.ReadFruitTree();
                    break;
                case "7":
                    this.ReadTrangTri();
                    break;
            }
        }
    }

    private string Next()
    {
        // Returns the current value and moves index to the next one.
        return this.values[this.index++];
    }

    private int NextInt()
    {
        return int.Parse(this.Next());
    }

    private bool NextBool()
    {
        return bool.Parse(this.Next());
    }

    private void NextPosition(Transform place)
    {
        // Reads x, then y, with the invariant culture; z keeps the object's own depth.
        place.localPosition = new Vector3(float.Parse(this.Next(), CultureInfo.InvariantCulture), float.Parse(this.Next(), CultureInfo.InvariantCulture), place.localPosition.z);
    }

    private void ReadCar()
    {
        Car vehicle = this.car.GetComponent<Car>();
        // The state is stored by its enum name, such as "GoHome".
        vehicle.state = (Car.State)Enum.Parse(typeof(Car.State), this.Next());
        vehicle.goldVend = this.NextInt();
        vehicle.experience = this.NextInt();
    }

    private void ReadGame()
    {
        GameManager game = Singleton<GameManager>.Instance;
        BuyItemManager buy = Singleton<BuyItemManager>.Instance;
        BreedManager breed = Singleton<BreedManager>.Instance;
        CropManager crop = Singleton<CropManager>.Instance;
        // hasExperienced is not among the values, so it keeps whatever it held.
        game.level = this.NextInt();
        game.gold = this.NextInt();
        game.ruby = this.NextInt();
        game.experience = this.NextInt();
        // The six shop arrays are interleaved per index: for i=0 come the three maxima, then the
        // three owned counts, then i=1, and so on. That makes 42 values in all.
        for (int i = 0; i < 7; i++)
        {
            buy.arrayMaxShopChuong[i] = this.NextInt();
            buy.arrayMaxShopAnimal[i] = this.NextInt();
            buy.arrayMaxShopMayMoc[i] = this.NextInt();
            buy.arrayNumberShopChuong[i] = this.NextInt();
            buy.arrayNumberShopAnimal[i] = this.NextInt();
            buy.arrayNumberShopMayMoc[i] = this.NextInt();
        }
        // The BreedManager counts, then the CropManager counts, follow in each class's declaration
        // order. With the four game values and the shop's 42, the section holds 103 values.
        breed.suabo = this.NextInt();
        breed.trungga = this.NextInt();
        breed.thitlon = this.NextInt();
        breed.suade = this.NextInt();
        breed.thittho = this.NextInt();
        breed.longcuu = this.NextInt();
        breed.taga = this.NextInt();
        breed.tabo = this.NextInt();
        breed.talon = this.NextInt();
        breed.tade = this.NextInt();
        breed.tatho = this.NextInt();
        breed.tacuu = this.NextInt();
        breed.molasses = this.NextInt();
        breed.whitesugar = this.NextInt();
        breed.brownsugar = this.NextInt();
        breed.cream = this.NextInt();
        breed.cheese = this.NextInt();
        breed.butter = this.NextInt();
        breed.bread = this.NextInt();
        breed.wafers = this.NextInt();
        breed.biscuit = this.NextInt();
        breed.smack = this.NextInt();
        breed.beanie = this.NextInt();
        breed.sweater = this.NextInt();
        breed.cake1 = this.NextInt();
        breed.cake2 = this.NextInt();
        breed.cake3 = this.NextInt();
        breed.popcorn1 = this.NextInt();
        breed.popcorn2 = this.NextInt();
        breed.cua = this.NextInt();
        breed.riu = this.NextInt();
        breed.phaoto = this.NextInt();
        breed.xeng = this.NextInt();
        breed.vandai = this.NextInt();
        breed.bangkeo = this.NextInt();
        breed.dinhoc = this.NextInt();
        breed.totalStorage = this.NextInt();
        breed.totalBreed = this.NextInt();
        breed.stateStorage = this.NextBool();
        crop.numberLuaMi = this.NextInt();
        crop.numberCaRot = this.NextInt();
        crop.numberNgo = this.NextInt();
        crop.numberMia = this.NextInt();
        crop.numberDauTuong = this.NextInt();
        crop.numberOaiHuong = this.NextInt();
        crop.numberTao = this.NextInt();
        crop.numberAnhDao = this.NextInt();
        crop.numberCaCao = this.NextInt();
        crop.numberCaPhe = this.NextInt();
        crop.numberPhucBon = this.NextInt();
        crop.numberManXoi = this.NextInt();
        crop.numberBulong = this.NextInt();
        crop.numberNail = this.NextInt();
        crop.numberSmallWooden = this.NextInt();
        crop.numberStoreFood = this.NextInt();
        crop.stateStoreFood = this.NextBool();
        crop.totalFood = this.NextInt();
    }

    /// <summary>
    /// A field's five values are followed by the names of its active children, each with its
    /// timeStart where it has a FoodPlant; the next field starts at the first value that names
    /// none of its children.
    /// </summary>
    private void ReadPath()
    {
        // Each field first reads x, y, its active flag, state and statePlant. In
        // "1,0,True,1,1,Wheat,T0,2,0,...", field 0 gets Wheat with start T0. "2" names no child,
        // so field 1 starts there.
        for (int i = 0; i < this.path.transform.childCount; i++)
        {
            Transform field = this.path.transform.GetChild(i);
            this.NextPosition(field);
            field.gameObject.SetActive(this.NextBool());
            field.GetComponent<Dat>().state = this.NextInt();
            field.GetComponent<Dat>().statePlant = this.NextInt();
            // All children go inactive first, so only those named in the snapshot end up active.
            foreach (Transform child in field)
            {
                child.gameObject.SetActive(false);
            }
            // The current value is checked without being consumed, and index advances only when it
            // names a child. The first value that matches no child is therefore left for the next
            // field.
            for (Transform child = field.Find(this.values[this.index]); child != null; child = field.Find(this.values[this.index]))
            {
                this.index++;
                child.gameObject.SetActive(true);
                FoodPlant foodplan = child.GetComponent<FoodPlant>();
                if (foodplan != null)
                {
                    foodplan.timeStart = this.Next();
                }
            }
        }
    }

    private void ReadBarn()
    {
        for (int i = 0; i < this.barn.transform.childCount; i++)
        {
            GameObject BarnParent = this.barn.transform.GetChild(i).gameObject;
            // An inactive barn uses just this one value. An active barn reads its position and
            // isState next.
            BarnParent.SetActive(this.NextBool());
            if (BarnParent.activeSelf)
            {
                this.NextPosition(BarnParent.transform);
                BarnParent.GetComponent<Barns>().isState = this.NextBool();
                // childCount - 1 leaves out the last child, the fence in the built scene. Each
                // animal takes one value, or four when active: active, state name, timeStart and
                // totalTime. A barn with animals active, active and inactive uses 4 + 4 + 4 + 1 =
                // 13 values.
                for (int j = 0; j < BarnParent.transform.childCount - 1; j++)
                {
                    GameObject go = BarnParent.transform.GetChild(j).gameObject;
                    go.SetActive(this.NextBool());
                    if (go.activeSelf)
                    {
                        Animals animal = go.GetComponent<Animals>();
                        animal.stateEnum = (Animals.State)Enum.Parse(typeof(Animals.State), this.Next());
                        animal.timeStart = this.Next();
                        animal.totalTime = this.NextInt();
                    }
                }
            }
        }
    }

    private void ReadMachines()
    {
        for (int i = 0; i < this.machines.transform.childCount; i++)
        {
            GameObject go = this.machines.transform.GetChild(i).gameObject;
            go.SetActive(this.NextBool());
            // Unlike barns, the position is read whether or not the machine is active, so an
            // inactive machine takes three values.
            this.NextPosition(go.transform);
            if (go.activeSelf)
            {
                Machines mc = go.GetComponent<Machines>();
                mc.numberOStart = this.NextInt();
                mc.isState = this.NextBool();
                mc.timeStart = this.Next();
                mc.prossed = this.NextInt();
                mc.count = this.NextInt();
                // An active machine then reads five numbers and five slots of three values each,
                // 23 values in all. Its three arrays must hold at least five entries.
                for (int j = 0; j < 5; j++)
                {
                    mc.processFodd[j] = this.Next();
                    mc.timeFood[j] = this.NextInt();
                    mc.completedFood[j] = this.Next();
                }
            }
        }
    }

    private void ReadObjectHavoc()
    {
        for (int i = 0; i < this.objecthavoc.transform.childCount; i++)
        {
            // One active flag per obstacle, and nothing else.
            this.objecthavoc.transform.GetChild(i).gameObject.SetActive(this.NextBool());
        }
    }

    private void ReadFruitTree()
    {
        for (int i = 0; i < this.fruittree.transform.childCount; i++)
        {
            GameObject go = this.fruittree.transform.GetChild(i).gameObject;
            go.SetActive(this.NextBool());
            // The position is read even for an inactive tree, and only an active tree reads
            // timeStart, so each tree takes 3 or 4 values.
            this.NextPosition(go.transform);
            if (go.activeSelf)
            {
                go.GetComponent<FruitTrees>().timeStart = this.Next();
            }
        }
    }

    private void ReadTrangTri()
    {
        for (int i = 0; i < this.trangtri.transform.childCount; i++)
        {
            GameObject go = this.trangtri.transform.GetChild(i).gameObject;
            go.SetActive(this.NextBool());
            // Each decoration takes exactly three values: active, x and y.
            this.NextPosition(go.transform);
        }
    }
}
