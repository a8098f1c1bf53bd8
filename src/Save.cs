/*
 * Saves the farm's state: it copies manager counters and the layout of several scene object groups
 * into PlayerPrefs keys. When SaveData reports the full-data flag as unset, it also flattens the
 * same state into the static data string and sends it with the player name if an internet check
 * passes. Each group has two methods, one writing keys and one appending a section marker and
 * comma-terminated fields, and both walk the group's children in index order. Start must cache the
 * manager singletons before SaveGame runs. A plain save reloads scene 0 after 1.5 seconds, and the
 * exit panel's Yes path saves and loads "Thank".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Globalization;

/// <summary>
/// Derives from Singleton&lt;Save&gt;, so other code reaches it through
/// Singleton&lt;Save&gt;.Instance the same way Start reaches the managers.
/// </summary>
public class Save : Singleton<Save>
{
    /// <summary>
    /// Parent objects whose direct children are saved by index; reordering or adding children in
    /// the scene shifts which key or field each child maps to.
    /// </summary>
    public GameObject path;
    public GameObject barn;
    public GameObject machines;
    public GameObject fruittree;
    public GameObject trangtri;
    public GameObject objecthavoc;
    public GameObject car;
    /// <summary>
    /// Confirmation panel activated by ShowPanelExit and hidden by NoSave.
    /// </summary>
    public GameObject panelExit;
    private GameManager game;
    private BreedManager breed;
    private CropManager crop;
    private BuyItemManager buy;
    /// <summary>
    /// Flipped by each ShowPanelExit call and cleared by NoSave and YesSave.
    /// </summary>
    private bool isExit;
    /// <summary>
    /// Static, so the last built payload is reachable as Save.data without an instance; CreateData
    /// empties it before each build, and it keeps its previous contents whenever SaveGame skips
    /// CreateData.
    /// </summary>
    public static string data = string.Empty;
    private void Start()
    {
        // Every Save and CreateData method dereferences these cached managers, so SaveGame depends
        // on Start having run first.
        game = Singleton<GameManager>.Instance;
        breed = Singleton<BreedManager>.Instance;
        crop = Singleton<CropManager>.Instance;
        buy = Singleton<BuyItemManager>.Instance;
        isExit = false;
    }
    public void SaveGame()
    {
        // PlayerPrefs writes come first and run on every save, whatever the full-data flag says.
        SaveDataGame();
        SavePath();
        SaveBarn();
        SaveMachines();
        SaveObjectHavoc();
        SaveFruitTree();
        SaveCar();
        SaveTrangTri();
        // The string payload is built, and possibly sent, only while IsDataFull is false, which
        // includes a flag that was never stored or cannot be parsed.
        if (!SaveData.IsDataFull())
        {
            CreateData();
        }
        // Started last, so the delayed reload begins counting only after all the writes above have
        // finished in this frame.
        StartCoroutine(ShareMoveScreen());
    }
    void Update()
    {
        // GetKeyDown is true only on the frame Escape goes down, so holding it shows the panel once.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            ShowPanelExit();
        }
    }
    public void ShowPanelExit()
    {
        // Hands the "Exitgame" key to UiControl before activating the panel.
        Singleton<UiControl>.Instance.ShowIsStack("Exitgame");
        // Toggles rather than sets, so two presses with no answer between leave isExit false while
        // the panel stays active.
        isExit = !isExit;
        panelExit.SetActive(true);
    }
    public void NoSave()
    {
        // Closes the panel without writing anything; in-memory state is unchanged.
        isExit = false;
        panelExit.SetActive(false);
    }
    public void YesSave()
    {
        isExit = false;
        this.SaveGame();
        // Requested in the same call right after SaveGame, whose own scene-0 reload was only
        // scheduled for 1.5 seconds later.
        SceneManager.LoadScene("Thank");
    }
    private void CreateData()
    {
        data = string.Empty;
        CreateDataCar();
        CreateDataBarn();
        CreateDataFruitTree();
        CreateDataGame();
        CreateDataMachines();
        CreateDataObjectHavoc();
        CreateDataPath();
        CreateDataTrangTri();
        print("data is : " + data);
        // Without a connection the payload is still built and left in data but not sent; GetName
        // creates and stores a name on first use.
        if (LoadNameView.CheckForInternetConnection())
        {
            LoadNameView.SendToSaver(SaveData.GetName(), data);
        }

    }
    /// <summary>
    /// Appends one field plus its terminating comma, so every field, a section's last included,
    /// ends with ','; values 3 and 7 in two calls add "3,7,".
    /// </summary>
    private void AddStringBuilder(string des)
    {
        data += des + ",";
    }
    /// <summary>
    /// Writes the only marker without '@', then state, goldVend and experience; with goldVend 120
    /// and experience 45 the section reads "0$" + state text + ",120,45,".
    /// </summary>
    private void CreateDataCar()
    {
        data += ("0" + "$");
        AddStringBuilder(car.gameObject.GetComponent<Car>().state.ToString());
        AddStringBuilder(car.GetComponent<Car>().goldVend.ToString());
        AddStringBuilder(car.GetComponent<Car>().experience.ToString());
    }
    private void SaveCar()
    {
        // state goes in as its ToString text via concatenation, gold and experience as ints; key
        // spellings such as "Carexperiece" are exactly what any reader must look up.
        PlayerPrefs.SetString("Carstate", string.Empty + car.gameObject.GetComponent<Car>().state);
        PlayerPrefs.SetInt("Cargold", car.GetComponent<Car>().goldVend);
        PlayerPrefs.SetInt("Carexperiece", car.GetComponent<Car>().experience);
        PlayerPrefs.Save();
    }
    private void CreateDataGame()
    {
        //add flag for send
        data += ("@1" + "$");
        AddStringBuilder(game.level.ToString());
        AddStringBuilder(game.gold.ToString());

        AddStringBuilder(game.ruby.ToString());
        AddStringBuilder(game.experience.ToString());
        // Interleaves the six shop arrays per slot: max chuong, max animal, max maymoc, number
        // chuong, number animal, number maymoc for slot 0, then slot 1, up to slot 6; each array
        // needs at least 7 entries or indexing throws.
        for (int i = 0; i < 7; i++)
        {
            AddStringBuilder(buy.arrayMaxShopChuong[i].ToString());
            AddStringBuilder(buy.arrayMaxShopAnimal[i].ToString());
            AddStringBuilder(buy.arrayMaxShopMayMoc[i].ToString());
            AddStringBuilder(buy.arrayNumberShopChuong[i].ToString());
            AddStringBuilder(buy.arrayNumberShopAnimal[i].ToString());
            AddStringBuilder(buy.arrayNumberShopMayMoc[i].ToString());
        }

        AddStringBuilder(breed.suabo.ToString());
        AddStringBuilder(breed.trungga.ToString());
        AddStringBuilder(breed.thitlon.ToString());
        AddStringBuilder(breed.suade.ToString());
        AddStringBuilder(breed.thittho.ToString());
        AddStringBuilder(breed.longcuu.ToString());
        AddStringBuilder(breed.taga.ToString());
        AddStringBuilder(breed.tabo.ToString());
        AddStringBuilder(breed.talon.ToString());
        AddStringBuilder(breed.tade.ToString());
        AddStringBuilder(breed.tatho.ToString());
        AddStringBuilder(breed.tacuu.ToString());
        AddStringBuilder(breed.molasses.ToString());
        AddStringBuilder(breed.whitesugar.ToString());
        AddStringBuilder(breed.brownsugar.ToString());
        AddStringBuilder(breed.cream.ToString());
        AddStringBuilder(breed.cheese.ToString());
        AddStringBuilder(breed.butter.ToString());
        AddStringBuilder(breed.bread.ToString());
        AddStringBuilder(breed.wafers.ToString());
        AddStringBuilder(breed.biscuit.ToString());
        AddStringBuilder(breed.smack.ToString());
        AddStringBuilder(breed.beanie.ToString());
        AddStringBuilder(breed.sweater.ToString());
        AddStringBuilder(breed.cake1.ToString());
        AddStringBuilder(breed.cake2.ToString());
        AddStringBuilder(breed.cake3.ToString());
        AddStringBuilder(breed.popcorn1.ToString());
        AddStringBuilder(breed.popcorn2.ToString());
        AddStringBuilder(breed.cua.ToString());
        AddStringBuilder(breed.riu.ToString());
        AddStringBuilder(breed.phaoto.ToString());
        AddStringBuilder(breed.xeng.ToString());
        AddStringBuilder(breed.vandai.ToString());
        AddStringBuilder(breed.bangkeo.ToString());
        AddStringBuilder(breed.dinhoc.ToString());
        AddStringBuilder(breed.totalStorage.ToString());
        AddStringBuilder(breed.totalBreed.ToString());

        // stateStorage goes in as its ToString text, followed directly by the crop counters.
        AddStringBuilder(breed.stateStorage.ToString());
        AddStringBuilder(crop.numberLuaMi.ToString());
        AddStringBuilder(crop.numberCaRot.ToString());
        AddStringBuilder(crop.numberNgo.ToString());
        AddStringBuilder(crop.numberMia.ToString());
        AddStringBuilder(crop.numberDauTuong.ToString());
        AddStringBuilder(crop.numberOaiHuong.ToString());
        AddStringBuilder(crop.numberTao.ToString());
        AddStringBuilder(crop.numberAnhDao.ToString());
        AddStringBuilder(crop.numberCaCao.ToString());
        AddStringBuilder(crop.numberCaPhe.ToString());
        AddStringBuilder(crop.numberPhucBon.ToString());
        AddStringBuilder(crop.numberManXoi.ToString());
        AddStringBuilder(crop.numberBulong.ToString());
        AddStringBuilder(crop.numberNail.ToString());
        AddStringBuilder(crop.numberSmallWooden.ToString());
        AddStringBuilder(crop.numberStoreFood.ToString());
        AddStringBuilder(crop.stateStoreFood.ToString());
        AddStringBuilder(crop.totalFood.ToString());
    }
    /// <summary>
    /// Mirrors CreateDataGame as separate keys and adds hasExperienced under "Hasexperiece". Keys
    /// are literal and can differ from field names, e.g. breed.smack is stored as "smacke" and
    /// numberManXoi as "mamxoi".
    /// </summary>
    private void SaveDataGame()
    {
        PlayerPrefs.SetInt("Level", game.level);
        PlayerPrefs.SetInt("Gold", game.gold);
        PlayerPrefs.SetInt("Ruby", game.ruby);
        PlayerPrefs.SetInt("Experiecce", game.experience);
        PlayerPrefs.SetInt("Hasexperiece", game.hasExperienced);
        for (int i = 0; i < 7; i++)
        {
            // The slot index is appended to each key, giving "Mchuong0" through "Mchuong6" and
            // likewise for the other five arrays.
            PlayerPrefs.SetInt("Mchuong" + i, buy.arrayMaxShopChuong[i]);
            PlayerPrefs.SetInt("Manimal" + i, buy.arrayMaxShopAnimal[i]);
            PlayerPrefs.SetInt("Mmaymoc" + i, buy.arrayMaxShopMayMoc[i]);
            PlayerPrefs.SetInt("Nchuong" + i, buy.arrayNumberShopChuong[i]);
            PlayerPrefs.SetInt("Nanimal" + i, buy.arrayNumberShopAnimal[i]);
            PlayerPrefs.SetInt("Nmaymoc" + i, buy.arrayNumberShopMayMoc[i]);
            PlayerPrefs.Save();
        }
        //save breed
        PlayerPrefs.SetInt("suabo", breed.suabo);
        PlayerPrefs.SetInt("trungga", breed.trungga);
        PlayerPrefs.SetInt("thitlon", breed.thitlon);
        PlayerPrefs.SetInt("suade", breed.suade);
        PlayerPrefs.SetInt("thittho", breed.thittho);
        PlayerPrefs.SetInt("longcuu", breed.longcuu);
        PlayerPrefs.SetInt("taga", breed.taga);
        PlayerPrefs.SetInt("tabo", breed.tabo);
        PlayerPrefs.SetInt("talon", breed.talon);
        PlayerPrefs.SetInt("tade", breed.tade);
        PlayerPrefs.SetInt("tatho", breed.tatho);
        PlayerPrefs.SetInt("tacuu", breed.tacuu);
        PlayerPrefs.SetInt("molasses", breed.molasses);
        PlayerPrefs.SetInt("whitesugar", breed.whitesugar);
        PlayerPrefs.SetInt("brownsugar", breed.brownsugar);
        PlayerPrefs.SetInt("cream", breed.cream);
        PlayerPrefs.SetInt("cheese", breed.cheese);
        PlayerPrefs.SetInt("butter", breed.butter);
        PlayerPrefs.SetInt("bread", breed.bread);
        PlayerPrefs.SetInt("wafers", breed.wafers);
        PlayerPrefs.SetInt("biscuit", breed.biscuit);
        PlayerPrefs.SetInt("smacke", breed.smack);
        PlayerPrefs.SetInt("beanie", breed.beanie);
        PlayerPrefs.SetInt("sweater", breed.sweater);
        PlayerPrefs.SetInt("cake1", breed.cake1);
        PlayerPrefs.SetInt("cake2", breed.cake2);
        PlayerPrefs.SetInt("cake3", breed.cake3);
        PlayerPrefs.SetInt("popcorn1", breed.popcorn1);
        PlayerPrefs.SetInt("popcorn2", breed.popcorn2);
        PlayerPrefs.SetInt("cua", breed.cua);
        PlayerPrefs.SetInt("riu", breed.riu);
        PlayerPrefs.SetInt("phaoto", breed.phaoto);
        PlayerPrefs.SetInt("xeng", breed.xeng);
        PlayerPrefs.SetInt("vandai", breed.vandai);
        PlayerPrefs.SetInt("bangkeo", breed.bangkeo);
        PlayerPrefs.SetInt("dinhoc", breed.dinhoc);
        PlayerPrefs.SetInt("totalstorage", breed.totalStorage);
        PlayerPrefs.SetInt("totalbreed", breed.totalBreed);
        // stateStorage is stored as its text through concatenation rather than with SetInt.
        PlayerPrefs.SetString("statebreed", string.Empty + breed.stateStorage);
        PlayerPrefs.SetInt("luami", crop.numberLuaMi);
        PlayerPrefs.SetInt("carrot", crop.numberCaRot);
        PlayerPrefs.SetInt("ngo", crop.numberNgo);
        PlayerPrefs.SetInt("mia", crop.numberMia);
        PlayerPrefs.SetInt("dautuong", crop.numberDauTuong);
        PlayerPrefs.SetInt("oaihuong", crop.numberOaiHuong);
        PlayerPrefs.SetInt("tao", crop.numberTao);
        PlayerPrefs.SetInt("anhdao", crop.numberAnhDao);
        PlayerPrefs.SetInt("cacao", crop.numberCaCao);
        PlayerPrefs.SetInt("caphe", crop.numberCaPhe);
        PlayerPrefs.SetInt("phucbon", crop.numberPhucBon);
        PlayerPrefs.SetInt("mamxoi", crop.numberManXoi);
        PlayerPrefs.SetInt("bulong", crop.numberBulong);
        PlayerPrefs.SetInt("nail", crop.numberNail);
        PlayerPrefs.SetInt("smallwooden", crop.numberSmallWooden);
        PlayerPrefs.SetInt("storage", crop.numberStoreFood);
        PlayerPrefs.SetString("statestorage", string.Empty + crop.stateStoreFood);
        PlayerPrefs.SetInt("totalfood", crop.totalFood);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Per patch, in index order: x, y, active flag, Dat.state, Dat.statePlant, then each active
    /// child's name and, if it has a FoodPlant, its timeStart. Records vary in length: one active
    /// plant child gives 7 fields, one active non-plant child 6, no active child 5. Invariant
    /// culture keeps the decimal separator '.', never a ',' that would split a field.
    /// </summary>
    private void CreateDataPath()
    {
        data += ("@2" + "$");
        for (int i = 0; i < path.transform.childCount; i++)
        {
            AddStringBuilder(path.transform.GetChild(i).transform.localPosition.x.ToString(CultureInfo.InvariantCulture));
            AddStringBuilder(path.transform.GetChild(i).transform.localPosition.y.ToString(CultureInfo.InvariantCulture));
            AddStringBuilder(path.transform.GetChild(i).gameObject.activeSelf.ToString());
            AddStringBuilder(path.transform.GetChild(i).gameObject.GetComponent<Dat>().state.ToString());
            AddStringBuilder(path.transform.GetChild(i).gameObject.GetComponent<Dat>().statePlant.ToString());
            foreach (Transform child in path.transform.GetChild(i).transform)
            {
                if (child != null)
                {
                    if (child.gameObject.activeSelf)
                    {
                        AddStringBuilder(child.name.ToString());
                        FoodPlant foodplan = child.transform.GetComponent<FoodPlant>();
                        // Unlike SavePath, no placeholder time is written when FoodPlant is
                        // absent; the name is followed directly by the next field.
                        if (foodplan != null)
                        {
                            AddStringBuilder(foodplan.timeStart.ToString());
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Every active child writes the same "namechild" and "timestart" keys of its patch, so with
    /// several active children the one visited last decides the stored values.
    /// </summary>
    private void SavePath()
    {
        for (int i = 0; i < path.transform.childCount; i++)
        {
            PlayerPrefs.SetFloat("Patch" + i + "posx", path.transform.GetChild(i).transform.localPosition.x);
            PlayerPrefs.SetFloat("Patch" + i + "posy", path.transform.GetChild(i).transform.localPosition.y);
            // Stored as "True" or "False", the text bool concatenation produces.
            PlayerPrefs.SetString("Patch" + i + "enable", string.Empty + path.transform.GetChild(i).gameObject.activeSelf);
            PlayerPrefs.SetString("Patch" + i + "state", string.Empty + path.transform.GetChild(i).gameObject.GetComponent<Dat>().state);
            PlayerPrefs.SetString("Patch" + i + "stateplant", string.Empty + path.transform.GetChild(i).gameObject.GetComponent<Dat>().statePlant);
            foreach (Transform child in path.transform.GetChild(i).transform)
            {
                if (child != null)
                {
                    if (child.gameObject.activeSelf)
                    {
                        PlayerPrefs.SetString("Patch" + i + "namechild", child.name);
                        FoodPlant foodplan = child.GetComponent<FoodPlant>();
                        if (foodplan != null)
                        {
                            PlayerPrefs.SetString("Patch" + i + "timestart", string.Empty + foodplan.timeStart);
                        }
                        else
                        {
                            // A child with no FoodPlant gets the current local time as a
                            // placeholder timestart, in the "MM-dd-yyyy HH:mm:ss" format with a
                            // 24-hour clock.
                            PlayerPrefs.SetString("Patch" + i + "timestart", string.Empty + System.DateTime.Now.ToString("MM-dd-yyyy HH:mm:ss"));
                        }
                    }
                }
            }
            // Flushes once per patch, after that patch's keys are set.
            PlayerPrefs.Save();
        }
    }
    /// <summary>
    /// An inactive barn adds only its active flag. An active one adds x, y, Barns.isState, then one
    /// flag per animal slot, followed by stateEnum, timeStart and totalTime for active animals
    /// only.
    /// </summary>
    private void CreateDataBarn()
    {
        data += ("@3" + "$");
        for (int i = 0; i < barn.transform.childCount; i++)
        {
            GameObject BarnParent = barn.transform.GetChild(i).gameObject;
            AddStringBuilder(BarnParent.gameObject.activeSelf.ToString());
            if (BarnParent.gameObject.activeSelf)
            {
                AddStringBuilder(BarnParent.gameObject.transform.localPosition.x.ToString(CultureInfo.InvariantCulture));
                AddStringBuilder(BarnParent.gameObject.transform.localPosition.y.ToString(CultureInfo.InvariantCulture));
                AddStringBuilder(BarnParent.transform.GetComponent<Barns>().isState.ToString());

                // Stops before the barn's last child, so it is never treated as an animal; 4
                // children yield 3 slots, and a barn with none runs zero iterations since the
                // bound is -1.
                for (int j = 0; j < BarnParent.transform.childCount - 1; j++)
                {
                    GameObject go = BarnParent.transform.GetChild(j).gameObject;
                    AddStringBuilder(go.gameObject.activeSelf.ToString());
                    if (go.gameObject.activeSelf)
                    {
                        AddStringBuilder(go.GetComponent<Animals>().stateEnum.ToString());
                        AddStringBuilder(go.GetComponent<Animals>().timeStart.ToString());
                        AddStringBuilder(go.GetComponent<Animals>().totalTime.ToString());
                    }
                }
            }
        }
    }
    /// <summary>
    /// Barn keys start "Barn" plus i, animal keys "Animal" plus i and j concatenated; keys of
    /// inactive barns or animals are not written, so values from an earlier save stay in
    /// PlayerPrefs.
    /// </summary>
    private void SaveBarn()
    {
        for (int i = 0; i < barn.transform.childCount; i++)
        {
            GameObject BarnParent = barn.transform.GetChild(i).gameObject;
            PlayerPrefs.SetString("Barn" + i + "enable", string.Empty + BarnParent.gameObject.activeSelf);
            if (BarnParent.gameObject.activeSelf)
            {
                PlayerPrefs.SetFloat("Barn" + i + "posx", BarnParent.gameObject.transform.localPosition.x);
                PlayerPrefs.SetFloat("Barn" + i + "posy", BarnParent.gameObject.transform.localPosition.y);
                PlayerPrefs.SetString("Barn" + i + "state", string.Empty + BarnParent.transform.GetComponent<Barns>().isState);

                // Same childCount - 1 bound as CreateDataBarn, so both forms cover the same slots.
                for (int j = 0; j < BarnParent.transform.childCount - 1; j++)
                {
                    GameObject go = BarnParent.transform.GetChild(j).gameObject;
                    PlayerPrefs.SetString("Animal" + i + j + "enable", string.Empty + go.gameObject.activeSelf);
                    if (go.gameObject.activeSelf)
                    {
                        PlayerPrefs.SetString("Animal" + i + j + "enumstate", string.Empty + go.GetComponent<Animals>().stateEnum);
                        PlayerPrefs.SetString("Animal" + i + j + "timestart", string.Empty + go.GetComponent<Animals>().timeStart);
                        PlayerPrefs.SetInt("Animal" + i + j + "totaltime", go.GetComponent<Animals>().totalTime);
                        PlayerPrefs.Save();
                    }
                }
                PlayerPrefs.Save();
            }
        }
    }
    /// <summary>
    /// Every machine contributes active flag, x and y even when inactive; active ones add
    /// numberOStart, isState, timeStart, prossed, count and 15 slot values, so 3 fields inactive
    /// versus 23 active.
    /// </summary>
    private void CreateDataMachines()
    {
        data += ("@4" + "$");
        for (int i = 0; i < machines.transform.childCount; i++)
        {
            GameObject go = machines.transform.GetChild(i).gameObject;
            AddStringBuilder(go.gameObject.activeSelf.ToString());
            AddStringBuilder(go.transform.localPosition.x.ToString(CultureInfo.InvariantCulture));
            AddStringBuilder(go.transform.localPosition.y.ToString(CultureInfo.InvariantCulture));
            if (go.gameObject.activeSelf)
            {
                Machines mc = go.GetComponent<Machines>();
                AddStringBuilder(mc.numberOStart.ToString());
                AddStringBuilder(mc.isState.ToString());
                AddStringBuilder(mc.timeStart.ToString());
                AddStringBuilder(mc.prossed.ToString());
                AddStringBuilder(mc.count.ToString());
                // Reads slots 0 to 4 of processFodd, timeFood and completedFood, interleaved per
                // slot; each array must hold at least 5 entries.
                for (int j = 0; j < 5; j++)
                {
                    AddStringBuilder(mc.processFodd[j].ToString());
                    AddStringBuilder(mc.timeFood[j].ToString());
                    AddStringBuilder(mc.completedFood[j].ToString());
                }
            }
        }
    }
    /// <summary>
    /// Position and active flag are stored for every machine, the rest only for active ones;
    /// per-slot keys append i and j directly before the suffix.
    /// </summary>
    private void SaveMachines()
    {
        for (int i = 0; i < machines.transform.childCount; i++)
        {
            GameObject go = machines.transform.GetChild(i).gameObject;
            PlayerPrefs.SetString("Machines" + i + "enable", string.Empty + go.gameObject.activeSelf);
            PlayerPrefs.SetFloat("Machines" + i + "posx", go.transform.localPosition.x);
            PlayerPrefs.SetFloat("Machines" + i + "posy", go.transform.localPosition.y);

            if (go.gameObject.activeSelf)
            {
                Machines mc = go.GetComponent<Machines>();
                PlayerPrefs.SetInt("Machines" + i + "numberstart", mc.numberOStart);
                PlayerPrefs.SetString("Machines" + i + "state", string.Empty + mc.isState);
                PlayerPrefs.SetString("Machines" + i + "timestart", string.Empty + mc.timeStart);
                PlayerPrefs.SetInt("Machines" + i + "process", mc.prossed);
                PlayerPrefs.SetInt("Machines" + i + "count", mc.count);
                for (int j = 0; j < 5; j++)
                {
                    // processFodd and completedFood hold strings and timeFood ints, as the
                    // SetString and SetInt calls require.
                    PlayerPrefs.SetString("Machines" + i + j + "processFodd", mc.processFodd[j]);
                    PlayerPrefs.SetInt("Machines" + i + j + "timeFood", mc.timeFood[j]);
                    PlayerPrefs.SetString("Machines" + i + j + "completeFood", mc.completedFood[j]);
                    PlayerPrefs.Save();
                }
                PlayerPrefs.Save();
            }
            PlayerPrefs.Save();
        }
    }
    /// <summary>
    /// One field per child, only its active flag.
    /// </summary>
    private void CreateDataObjectHavoc()
    {
        data += ("@5" + "$");
        for (int i = 0; i < objecthavoc.transform.childCount; i++)
        {
            GameObject go = objecthavoc.transform.GetChild(i).gameObject;
            AddStringBuilder(go.gameObject.activeSelf.ToString());
        }
    }
    /// <summary>
    /// Keys are "Objecthavoc" plus the index with no suffix, holding "True" or "False".
    /// </summary>
    private void SaveObjectHavoc()
    {
        for (int i = 0; i < objecthavoc.transform.childCount; i++)
        {
            GameObject go = objecthavoc.transform.GetChild(i).gameObject;
            PlayerPrefs.SetString("Objecthavoc" + i, string.Empty + go.gameObject.activeSelf);
            PlayerPrefs.Save();
        }
    }
    /// <summary>
    /// Active flag and position for every tree, timeStart only for active ones, giving 3 or 4
    /// fields per tree.
    /// </summary>
    private void CreateDataFruitTree()
    {
        data += ("@6" + "$");
        for (int i = 0; i < fruittree.transform.childCount; i++)
        {
            GameObject go = fruittree.transform.GetChild(i).gameObject;
            AddStringBuilder(go.gameObject.activeSelf.ToString());
            AddStringBuilder(go.transform.localPosition.x.ToString(CultureInfo.InvariantCulture));
            AddStringBuilder(go.transform.localPosition.y.ToString(CultureInfo.InvariantCulture));
            if (go.gameObject.activeSelf)
            {
                AddStringBuilder(go.GetComponent<FruitTrees>().timeStart.ToString());
            }
        }
    }
    /// <summary>
    /// An inactive tree writes no timestart key, so an earlier one is left in PlayerPrefs.
    /// </summary>
    private void SaveFruitTree()
    {
        for (int i = 0; i < fruittree.transform.childCount; i++)
        {
            GameObject go = fruittree.transform.GetChild(i).gameObject;
            PlayerPrefs.SetString("Fruittree" + i + "enable", string.Empty + go.gameObject.activeSelf);
            PlayerPrefs.SetFloat("Fruittree" + i + "posx", go.transform.localPosition.x);
            PlayerPrefs.SetFloat("Fruittree" + i + "posy", go.transform.localPosition.y);
            if (go.gameObject.activeSelf)
            {
                PlayerPrefs.SetString("Fruittree" + i + "timestart", string.Empty + go.GetComponent<FruitTrees>().timeStart);
                PlayerPrefs.Save();
            }
            PlayerPrefs.Save();
        }
    }
    /// <summary>
    /// Three fields per decoration child: active flag, x and y, with no further per-object state.
    /// </summary>
    private void CreateDataTrangTri()
    {
        data += ("@7" + "$");
        for (int i = 0; i < trangtri.transform.childCount; i++)
        {
            GameObject go = trangtri.transform.GetChild(i).gameObject;
            AddStringBuilder(go.gameObject.activeSelf.ToString());
            AddStringBuilder(go.transform.localPosition.x.ToString(CultureInfo.InvariantCulture));
            AddStringBuilder(go.transform.localPosition.y.ToString(CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// The active flag's key is "TrangTri" plus the index alone, while positions add "posx" and
    /// "posy".
    /// </summary>
    private void SaveTrangTri()
    {
        for (int i = 0; i < trangtri.transform.childCount; i++)
        {
            GameObject go = trangtri.transform.GetChild(i).gameObject;
            PlayerPrefs.SetString("TrangTri" + i, string.Empty + go.gameObject.activeSelf);
            PlayerPrefs.SetFloat("TrangTri" + i + "posx", go.transform.localPosition.x);
            PlayerPrefs.SetFloat("TrangTri" + i + "posy", go.transform.localPosition.y);
            PlayerPrefs.Save();
        }
    }
    /// <summary>
    /// WaitForSeconds counts scaled time, so the wait stalls while Time.timeScale is 0;
    /// LoadLevel(0) then loads the first scene in the build list.
    /// </summary>
    IEnumerator ShareMoveScreen()
    {
        yield return new WaitForSeconds(1.5f);
        Application.LoadLevel(0);
    }
}
