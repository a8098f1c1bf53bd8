/*
 * Grants the per-level prizes. RewardGame takes a level number and adds currency and item counts
 * straight into fields of the GameManager, CropManager, BreedManager, BuyItemManager and Car
 * singletons. ShowReward then writes up to five text lines onto the reward panel. Start caches
 * four of those singletons, so RewardGame must not run before Start. Raising an arrayMax entry
 * here pairs with ShopGUIManager.ItemBar, which unlocks the matching shop button from the same
 * level; for example, Chuong index 1 is raised and unlocked at level 2. Nothing here records which
 * levels were already paid, so granting one level twice pays twice.
 */
using System;
using UnityEngine;

public class RewardManager : Singleton<RewardManager>
{
    private GameManager game;

    private CropManager crop;

    private BreedManager breed;

    private BuyItemManager buy;

    /// <summary>
    /// Root of the reward popup. ShowReward activates it and ButtonExit hides it.
    /// </summary>
    public GameObject panelReward;

    /// <summary>
    /// The labels item1 to item5 receive ShowReward's five arguments in order, and a slot with
    /// nothing to show gets an empty string.
    /// </summary>
    public UILabel item1;

    public UILabel item2;

    public UILabel item3;

    public UILabel item4;

    public UILabel item5;

    /// <summary>
    /// Set only by level 0 of RewardGame, which also stores its text in PlayerPrefs under
    /// TimeBegin.
    /// </summary>
    public DateTime timeBegin;

    /// <summary>
    /// Caches the four managers once. UiControl and Car are instead looked up on each call.
    /// </summary>
    private void Start()
    {
        this.game = Singleton<GameManager>.Instance;
        this.crop = Singleton<CropManager>.Instance;
        this.breed = Singleton<BreedManager>.Instance;
        this.buy = Singleton<BuyItemManager>.Instance;
    }

    /// <summary>
    /// Opens the panel through UiControl.ShowIsStack("Reward") first, which closes the shop bar,
    /// crop, breed, menu and other panels but leaves this one open. It then fills the five labels.
    /// Concatenating with string.Empty turns a null argument into an empty label instead of
    /// throwing.
    /// </summary>
    public void ShowReward(string name1, string name2, string name3, string name4, string name5)
    {
        Singleton<UiControl>.Instance.ShowIsStack("Reward");
        this.panelReward.SetActive(true);
        this.item1.text = string.Empty + name1;
        this.item2.text = string.Empty + name2;
        this.item3.text = string.Empty + name3;
        this.item4.text = string.Empty + name4;
        this.item5.text = string.Empty + name5;
    }

    /// <summary>
    /// Only hides the panel and changes no rewards. UiControl.ShowIsStack also calls it whenever
    /// any other panel is opened.
    /// </summary>
    public void ButtonExit()
    {
        this.panelReward.SetActive(false);
    }

    /// <summary>
    /// Applies the grant for one level. Most levels add to gold, ruby and counts on the other
    /// managers, but a few assign values outright. Levels outside 0 to 46, including negatives,
    /// match no case and change nothing.
    /// </summary>
    public void RewardGame(int level)
    {
        switch (level)
        {
            // Level 0 grants nothing. It stamps the current local time, saves it to PlayerPrefs as
            // text in the default DateTime format of the current culture, and hands control to
            // GameManager.CheckLevel without showing a panel.
            case 0:
                this.timeBegin = DateTime.Now;
                PlayerPrefs.SetString("TimeBegin", string.Empty + this.timeBegin);
                PlayerPrefs.Save();
                this.game.CheckLevel();
                break;
            case 1:
                // Stores game.level, the manager's current value, and not the level argument.
                PlayerPrefs.SetInt("Level", this.game.level);
                PlayerPrefs.Save();
                // Gold and ruby are assigned rather than added, so any earlier balance is
                // replaced. A player holding 250 gold ends with exactly 10000.
                this.game.gold = 10000;
                this.game.ruby = 30;
                // Both the count and the cap of Chuong slot 0 become 6, whatever they were before.
                this.buy.arrayNumberShopChuong[0] = 6;
                this.buy.arrayMaxShopChuong[0] = 6;
                this.crop.numberLuaMi += 6;
                this.ShowReward("Gold: 10000", "Ruby: 30", "Patch: 6", "Wheat: 6", string.Empty);
                break;
            case 2:
                this.game.ruby++;
                this.game.gold += 100;
                this.buy.arrayMaxShopChuong[1] = 1;
                this.buy.arrayMaxShopAnimal[0] = 5;
                this.buy.arrayMaxShopMayMoc[0] = 1;
                this.breed.taga += 5;
                this.crop.numberNgo += 3;
                // StartGoHome runs before goldVend is raised by 85. The Car singleton is fetched
                // on each use.
                Singleton<Car>.Instance.StartGoHome();
                Singleton<Car>.Instance.goldVend += 85;
                this.ShowReward("Chicken Crop: 1", "Chicken: 5", "Mil: 1", "Chicken Feed: 1", "Corn: 3");
                break;
            case 3:
                this.game.ruby += 2;
                this.game.gold += 100;
                this.breed.xeng += 5;
                this.ShowReward("Ruby: 2", "Gold: 100", "Shovel:5", string.Empty, string.Empty);
                break;
            case 4:
                this.breed.cua += 3;
                this.breed.riu += 3;
                this.game.ruby += 7;
                this.game.gold += 200;
                this.ShowReward("Saw: 3", "Ruby: 7", "Poleax: 3", "Gold: 200", string.Empty);
                break;
            case 5:
                this.crop.numberDauTuong += 3;
                this.buy.arrayMaxShopMayMoc[1] = 1;
                this.game.ruby += 3;
                this.game.gold += 300;
                this.ShowReward("Ruby: 3", "Gold: 300", "Soybean: 3", "Backery 1", string.Empty);
                break;
            case 6:
                this.game.ruby += 4;
                this.crop.numberMia += 3;
                this.game.gold += 400;
                this.ShowReward("Ruby: 4", "Gold: 400", "Sugarcane: 3", string.Empty, string.Empty);
                break;
            case 7:
                this.breed.riu += 3;
                this.game.ruby += 5;
                this.breed.tabo += 5;
                this.game.gold += 500;
                // Caps raised with ++ or += stack on their earlier values. Caps set with = 1 stay
                // at one however often the level is granted.
                this.buy.arrayMaxShopChuong[2]++;
                this.buy.arrayMaxShopAnimal[1] += 5;
                this.ShowReward("Ruby: 5", "Poleax: 3", "Cow Feed: 5", "Cow Shep: 1", "Cow: 5");
                break;
            case 8:
                this.breed.phaoto += 3;
                this.game.ruby += 6;
                this.game.gold += 500;
                this.buy.arrayMaxShopMayMoc[5] = 1;
                this.buy.arrayMaxShopChuong[0] += 6;
                this.ShowReward("Ruby: 6", "Gold: 500", "Firework: 3", "PopcornMacker: 1", "Patch: 6");
                break;
            case 9:
                this.crop.numberCaRot += 3;
                this.breed.phaoto += 3;
                this.game.ruby += 7;
                this.game.gold += 500;
                this.ShowReward("Ruby: 7", "Gold: 500", "Firework: 3", "Carrot: 3", string.Empty);
                break;
            case 10:
                this.game.ruby += 8;
                this.game.gold += 500;
                this.breed.bangkeo++;
                this.buy.arrayMaxShopMayMoc[2] = 1;
                this.buy.arrayMaxShopChuong[3]++;
                this.buy.arrayMaxShopAnimal[2] += 5;
                this.buy.arrayMaxShopAnimal[6] += 5;
                this.ShowReward("Bandage: 1", "DailyMacker: 1", "Pigsty: 1", "Pig: 5", "Fish: 5");
                break;
            case 11:
                this.game.ruby += 9;
                this.game.gold += 500;
                this.breed.cua += 2;
                this.ShowReward("Ruby: 9", "Gold: 500", "Saw: 2", string.Empty, string.Empty);
                break;
            case 12:
                this.game.ruby += 10;
                this.game.gold += 500;
                this.buy.arrayMaxShopMayMoc[3] = 1;
                this.breed.phaoto += 3;
                this.ShowReward("Ruby: 10", "Gold: 500", "Gunpowder: 3", "SugarMill: 1", string.Empty);
                break;
            case 13:
                this.game.ruby += 10;
                this.game.gold += 500;
                this.buy.arrayMaxShopMayMoc[4] = 1;
                this.breed.bangkeo += 2;
                this.ShowReward("Ruby: 10", "Gold: 500", "Bandage: 2", "PieMacker: 1", string.Empty);
                break;
            case 14:
                this.breed.dinhoc++;
                this.game.gold += 500;
                this.game.ruby += 10;
                this.buy.arrayMaxShopChuong[0] += 9;
                this.ShowReward("Ruby: 10", "Gold: 500", "Nail: 1", string.Empty, "Patch: 9");
                break;
            case 15:
                this.game.ruby += 10;
                this.game.gold += 1000;
                this.breed.vandai += 2;
                this.buy.arrayMaxShopChuong[5]++;
                this.buy.arrayMaxShopAnimal[4] += 5;
                this.ShowReward("Ruby: 10", "Gold: 1000", "SmallWooden: 2", "RabbitHutch: 1", "Rabbit: 5");
                break;
            case 16:
                this.game.ruby += 10;
                this.game.gold += 1000;
                this.breed.phaoto += 2;
                this.ShowReward("Ruby: 10", "Gold: 1000", "Gunpowder: 2", "Ruby: 4", string.Empty);
                break;
            case 17:
                this.game.ruby += 10;
                this.game.gold += 1000;
                this.breed.riu += 5;
                this.ShowReward("Ruby: 10", "Gold: 1000", "Poleax: 5", string.Empty, string.Empty);
                break;
            case 18:
                this.breed.bangkeo += 3;
                this.game.ruby += 10;
                this.game.gold += 1000;
                this.ShowReward("Ruby: 10", "Gold: 1000", "Bandage: 3", "Poleax: 4", string.Empty);
                break;
            case 19:
                this.game.ruby += 10;
                this.game.gold += 1000;
                this.breed.xeng += 2;
                this.ShowReward("Ruby: 10", "Gold: 1000", "Showvel: 2", string.Empty, string.Empty);
                break;
            case 20:
                this.game.ruby += 10;
                this.game.gold += 1000;
                this.crop.numberOaiHuong += 3;
                this.buy.arrayMaxShopMayMoc[6] = 1;
                this.buy.arrayMaxShopChuong[6]++;
                this.buy.arrayMaxShopAnimal[5] += 5;
                this.ShowReward("Lavender: 3", "Loom: 1", "Sheep Shep: 1", "Sheep: 5", string.Empty);
                break;
            case 21:
                this.game.ruby += 10;
                this.game.gold += 1000;
                this.ShowReward("Ruby: 10", "Gold: 1000", string.Empty, string.Empty, string.Empty);
                break;
            case 22:
                this.game.ruby += 10;
                this.game.gold += 1000;
                this.ShowReward("Ruby: 10", "Gold: 1000", string.Empty, string.Empty, string.Empty);
                break;
            case 23:
                this.game.ruby += 10;
                this.game.gold += 1000;
                this.ShowReward("Ruby: 10", "Gold: 1000", string.Empty, string.Empty, string.Empty);
                break;
            case 24:
                this.game.ruby += 10;
                this.game.gold += 1000;
                this.ShowReward("Ruby: 10", "Gold: 1000", string.Empty, string.Empty, string.Empty);
                break;
            case 25:
                this.game.ruby += 10;
                this.game.gold += 1000;
                this.ShowReward("Ruby: 10", "Gold: 1000", string.Empty, string.Empty, string.Empty);
                break;
            case 26:
                this.game.ruby += 10;
                this.game.gold += 1000;
                this.buy.arrayMaxShopChuong[4]++;
                this.buy.arrayMaxShopAnimal[3] += 5;
                this.ShowReward("Ruby: 10", "Gold: 1000", "GoatShep: 1", "Goat: 5", string.Empty);
                break;
            // Levels 27 to 46 share one grant: one of each of the six BreedManager counts, 10 ruby
            // and 1000 gold. After all twenty such levels, each of those counts has risen by 20
            // and gold by 20000.
            case 27:
            case 28:
            case 29:
            case 30:
            case 31:
            case 32:
            case 33:
            case 34:
            case 35:
            case 36:
            case 37:
            case 38:
            case 39:
            case 40:
            case 41:
            case 42:
            case 43:
            case 44:
            case 45:
            case 46:
                this.breed.bangkeo++;
                this.breed.xeng++;
                this.breed.riu++;
                this.breed.vandai++;
                this.breed.dinhoc++;
                this.breed.cua++;
                this.game.ruby += 10;
                this.game.gold += 1000;
                this.ShowReward("Ruby: 10", "Gold: 1000", string.Empty, string.Empty, string.Empty);
                break;
        }
    }
}
