/*
 * Runs the in-game HUD. Update copies level, gold, ruby and experience from GameManager into
 * labels every frame. The shop bar slides in and out with iTween, and ShowIsStack closes every
 * panel other than the one being opened. Most actions return early when the loaded scene is named
 * View. Outside that scene, Start hides the move-down button and schedules TheFirstInGame 1.5 s
 * later.
 */
using UnityEngine;

public class UiControl : Singleton<UiControl>
{
    public GameObject ButtonShop;

    public GameObject PanelShop;

    public GameObject ButtonMoveDown;

    public GameObject[] volume;

    public GameObject[] sound;

    public GameObject[] move;

    public UILabel star;

    public UILabel gold;

    public UILabel ruby;

    public UILabel score;

    /// <summary>
    /// True while the shop bar is slid in, and false after MoveDownTabBar.
    /// </summary>
    public bool checkShop;

    public bool isCheckUI;

    private GameManager game;

    private bool moveOn;

    private bool muteVolume;

    private bool muteSound;

    private PanelView panelView;

    private void Start()
    {
        this.game = Singleton<GameManager>.Instance;
        this.panelView = Singleton<PanelView>.Instance;
        if (!Application.loadedLevelName.Equals("View"))
        {
            this.ButtonMoveDown.SetActive(false);
            base.Invoke("TheFirstInGame", 1.5f);
        }
    }

    private void Update()
    {
        this.star.text = string.Empty + this.game.level;
        this.gold.text = string.Empty + this.game.gold;
        this.ruby.text = string.Empty + this.game.ruby;
        // Shows experience against hasExperienced. For example, 40 and 100 give "40/100".
        this.score.text = string.Empty + this.game.experience + "/" + this.game.hasExperienced;
    }

    public void Shop()
    {
        if (!Application.loadedLevelName.Equals("View"))
        {
            // ShowIsStack runs before the slide and skips MoveDownTabBar for "Shop", so other
            // panels close without pulling the bar back down.
            this.ShowIsStack("Shop");
            this.checkShop = true;
            iTween.MoveTo(this.PanelShop, iTween.Hash(new object[]
            {
                "position",
                new Vector3(0.96f, 0.442f, 0f),
                "time",
                0.5f
            }));
            this.ButtonShop.SetActive(false);
            this.ButtonMoveDown.SetActive(true);
        }
    }

    public void Move()
    {
        if (Application.loadedLevelName.Equals("View"))
        {
            return;
        }
        // Toggles on each call. While it is on, the shop button stays hidden.
        this.moveOn = !this.moveOn;
        if (this.moveOn)
        {
            this.move[0].SetActive(false);
            this.move[1].SetActive(true);
            this.ButtonShop.SetActive(false);
        }
        else
        {
            this.move[0].SetActive(true);
            this.move[1].SetActive(false);
            this.ButtonShop.SetActive(true);
        }
    }

    public void MoveDownTabBar()
    {
        if (Application.loadedLevelName.Equals("View"))
        {
            return;
        }
        this.checkShop = false;
        iTween.MoveTo(this.PanelShop, iTween.Hash(new object[]
        {
            "position",
            new Vector3(-0.78f, 0.442f, 0f),
            "time",
            0.5f
        }));
        this.ButtonShop.SetActive(true);
        this.ButtonMoveDown.SetActive(false);
    }

    /// <summary>
    /// Only swaps the two icons; no audio volume changes here. ButtonSound below works the same way
    /// with its own flag.
    /// </summary>
    public void ButtonVolume()
    {
        this.muteVolume = !this.muteVolume;
        if (this.muteVolume)
        {
            this.volume[0].SetActive(false);
            this.volume[1].SetActive(true);
        }
        else
        {
            this.volume[0].SetActive(true);
            this.volume[1].SetActive(false);
        }
    }

    public void ButtonSound()
    {
        this.muteSound = !this.muteSound;
        if (this.muteSound)
        {
            this.sound[0].SetActive(false);
            this.sound[1].SetActive(true);
        }
        else
        {
            this.sound[0].SetActive(true);
            this.sound[1].SetActive(false);
        }
    }

    /// <summary>
    /// Starts GameManager's first-run routine only at level 0. It then slides the two clouds found
    /// by name over 4 s, but destroys both after 3 s, before that move ends.
    /// </summary>
    public void TheFirstInGame()
    {
        if (Application.loadedLevelName.Equals("View"))
        {
            return;
        }
        if (this.game.level == 0)
        {
            this.game.TheFirstInGame();
        }
        GameObject cloud1 = GameObject.Find("Clound1");
        GameObject cloud2 = GameObject.Find("Clound2");
        if (cloud1 != null)
        {
            iTween.MoveTo(cloud1, new Vector3(-50f, 1.7f, 0f), 4f);
        }
        if (cloud2 != null)
        {
            iTween.MoveTo(cloud2, new Vector3(20f, -1.41f, 0f), 4f);
        }
        UnityEngine.Object.Destroy(cloud1, 3f);
        UnityEngine.Object.Destroy(cloud2, 3f);
    }

    /// <summary>
    /// Each test closes one panel unless it is the one named, so an unrecognised name closes them
    /// all. For "Reward", every closer runs except RewardManager.ButtonExit. RewardManager is the
    /// only one checked for null first.
    /// </summary>
    public void ShowIsStack(string stack)
    {
        if (Application.loadedLevelName.Equals("View"))
        {
            return;
        }
        if (stack != "Shop")
        {
            this.MoveDownTabBar();
        }
        if (stack != "Crop")
        {
            Singleton<CropManager>.Instance.Exit();
        }
        if (stack != "Plan")
        {
            Singleton<Plan>.Instance.UnLock();
        }
        if (stack != "Breed")
        {
            Singleton<BreedManager>.Instance.Exit();
        }
        if (stack != "Reward" && Singleton<RewardManager>.Instance != null)
        {
            Singleton<RewardManager>.Instance.ButtonExit();
        }
        if (stack != "Exitgame")
        {
            Singleton<Save>.Instance.NoSave();
        }
        if (stack != "Menu")
        {
            Singleton<MenuFood>.Instance.Exit();
        }
    }

    private void ShowOut()
    {
        this.panelView.ShowOut();
    }

    /// <summary>
    /// index selects an entry of LoadNameView.content, which LoadDataFromServer.AnalyzeData parses
    /// before the same index goes to SetNamePlayer. It must lie within that array.
    /// </summary>
    public void ButtonShow(int index)
    {
        this.ShowOut();
        Singleton<LoadDataFromServer>.Instance.AnalyzeData(Singleton<LoadNameView>.Instance.content[index]);
        Singleton<LoadDataFromServer>.Instance.SetNamePlayer(index);
    }
}
