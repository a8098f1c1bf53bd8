/*
 * Tests the rewards that RewardManager.RewardGame grants by level in the Farm scene. During the
 * first two seconds after start, a new player reaches level 1 and its reward panel opens, so each
 * test waits that long first. The checks read fields of GameManager, BuyItemManager and Car, and
 * the reward labels.
 */
using UnityEngine;
using Xunit;

public class RewardTests
{
    [Fact]
    public void NewPlayersFirstStartReachesLevelOneWithItsReward()
    {
        Host.Start("Farm", "wait 2");

        GameManager game = Host.Get<GameManager>("GameManager");
        // Level 1 gives gold 10000, 30 rubies and 6 of the first patch and of wheat.
        Assert.Equal(new[] { 1, 10000, 30 }, new[] { game.level, game.gold, game.ruby });
        Assert.Equal(6, Host.Get<BuyItemManager>("BuyItemManager").arrayNumberShopChuong[0]);
        Assert.Equal(6, Host.Get<CropManager>("CropManager").numberLuaMi);
        Assert.Equal("Gold: 10000", Host.Text("Reward1"));
        Assert.Equal("Ruby: 30", Host.Text("Reward2"));
        Assert.Equal("Patch: 6", Host.Text("Reward3"));
        Assert.Equal("Wheat: 6", Host.Text("Reward4"));
        Assert.NotNull(Host.Object("Clound1"));
        // The clouds still stand at 2 seconds and are gone by 5.
        Host.Run("wait 3");
        Assert.Null(Host.Object("Clound1"));
        Assert.Null(Host.Object("Clound2"));
    }

    [Fact]
    public void LevelTwoRewardIsGrantedShownAndClosed()
    {
        Host.Start("Farm", "wait 2", "call RewardManager RewardGame 2");

        GameManager game = Host.Get<GameManager>("GameManager");
        BuyItemManager buy = Host.Get<BuyItemManager>("BuyItemManager");
        // Level 2 adds to the level-1 values: 10000 + 100 gold and 30 + 1 rubies.
        Assert.Equal(new[] { 10100, 31 }, new[] { game.gold, game.ruby });
        Assert.Equal(new[] { 1, 5, 1 }, new[] { buy.arrayMaxShopChuong[1], buy.arrayMaxShopAnimal[0], buy.arrayMaxShopMayMoc[0] });
        Assert.Equal(Car.State.GoHome, Host.Get<Car>("Car").state);
        Assert.Equal(85, Host.Get<Car>("Car").goldVend);
        Assert.Equal("Chicken Crop: 1", Host.Text("Reward1"));
        Assert.Equal("Corn: 3", Host.Text("Reward5"));
        Host.Run("call RewardManager ButtonExit");
        // ButtonExit closes the panel, which Host.Object then no longer finds.
        Assert.Null(Host.Object("PanelReward"));
    }

    [Fact]
    public void LevelOneSetsGoldAndRubiesLaterLevelsAddAndLevelEightAddsToThePatchMaximum()
    {
        Host.Start("Farm", "wait 2");
        GameManager game = Host.Get<GameManager>("GameManager");
        game.gold = 500;
        game.ruby = 2;

        Host.Run("call RewardManager RewardGame 1");
        // Level 1 sets absolute values, so the 500 gold and 2 rubies set above are overwritten.
        Assert.Equal(new[] { 10000, 30 }, new[] { game.gold, game.ruby });

        Host.Run("call RewardManager RewardGame 3");
        // Level 3 adds 100 gold and 2 rubies: 10000 becomes 10100, and 30 becomes 32.
        Assert.Equal(new[] { 10100, 32 }, new[] { game.gold, game.ruby });

        Host.Run("call RewardManager RewardGame 8");
        Assert.Equal(12, Host.Get<BuyItemManager>("BuyItemManager").arrayMaxShopChuong[0]);
    }

    [Fact]
    public void LevelOutsideZeroToFortySixGrantsAndShowsNothing()
    {
        // The level-1 panel is closed first, so the null check below shows that the out-of-range
        // calls opened nothing.
        Host.Start("Farm", "wait 2", "call RewardManager ButtonExit");
        GameManager game = Host.Get<GameManager>("GameManager");

        // 47 is just above the range and -1 just below it.
        Host.Run("call RewardManager RewardGame 47", "call RewardManager RewardGame -1");

        Assert.Equal(new[] { 10000, 30 }, new[] { game.gold, game.ruby });
        Assert.Null(Host.Object("PanelReward"));
    }
}
