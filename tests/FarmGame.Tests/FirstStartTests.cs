using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FirstStartTests
{
    private static T Make<T>(string name) where T : Component
    {
        return new GameObject(name).AddComponent<T>();
    }

    private static GameObject Panel(string name)
    {
        return new GameObject(name);
    }

    [Fact]
    public void NewPlayerReachesLevelOneWithItsReward()
    {
        Engine.Clear();
        PlayerPrefs.DeleteAll();
        Application.loadedLevelName = "Farm";
        GameManager game = Make<GameManager>("GameManager");
        Make<CropManager>("CropManager").panelCrop = Panel("PanelCrop");
        Make<BreedManager>("BreedManager").panelBreed = Panel("PanelBreed");
        Make<BuyItemManager>("BuyItemManager");
        Make<Plan>("Plan").panelPlan = Panel("PanelPlan");
        Make<MenuFood>("MenuFood").panelMenu = Panel("PanelMenu");
        Make<Save>("Save").panelExit = Panel("PanelExit");
        RewardManager reward = Make<RewardManager>("RewardManager");
        reward.panelReward = Panel("PanelReward");
        reward.item1 = Make<UILabel>("Item1");
        reward.item2 = Make<UILabel>("Item2");
        reward.item3 = Make<UILabel>("Item3");
        reward.item4 = Make<UILabel>("Item4");
        reward.item5 = Make<UILabel>("Item5");
        UiControl ui = Make<UiControl>("UiControl");
        ui.ButtonShop = Panel("ButtonShop");
        ui.PanelShop = Panel("PanelShop");
        ui.ButtonMoveDown = Panel("ButtonMoveDown");
        ui.star = Make<UILabel>("Star");
        ui.gold = Make<UILabel>("Gold");
        ui.ruby = Make<UILabel>("Ruby");
        ui.score = Make<UILabel>("Score");

        Engine.Run(2f, 0.1f);

        Assert.Equal(1, game.level);
        Assert.Equal(10000, game.gold);
        Assert.Equal("Gold: 10000", reward.item1.text);
        Assert.Equal("10000", ui.gold.text);
    }
}
