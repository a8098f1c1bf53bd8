/*
 * Tests the HUD labels and sliding panels of UiControl in the Farm scene and of UicontrolView in
 * the View scene. Values are set directly on GameManager, then a 0.1-second wait lets the labels
 * catch up. Panel places are checked as world x: 0.96 when slid in and -0.78 when slid out, each
 * to 3 decimal places.
 */
using UnityEngine;
using Xunit;

public class UiTests
{
    [Fact]
    public void HudShowsLevelGoldRubiesAndExperienceInBothScenes()
    {
        Host.Start("Farm", "wait 2");
        Host.Get<GameManager>("GameManager").experience = 40;
        Host.Run("wait 0.1");
        // Experience is shown against the level's target, here as 40/100.
        Assert.Equal(new[] { "1", "10000", "30", "40/100" }, new[] { Host.Text("LabelLevel"), Host.Text("LabelGold"), Host.Text("LabelRuby"), Host.Text("LabelExperience") });

        Host.Start("View");
        Host.Get<GameManager>("GameManager").gold = 77;
        Host.Run("wait 0.1");
        // Transform.Find searches direct children only, so the label is looked up under
        // UicontrolView.
        Assert.Equal("77", Host.Object("UicontrolView").transform.Find("LabelGold").GetComponent<UILabel>().text);
    }

    [Fact]
    public void ShopSlidesInAndBackAndSwapsItsButtons()
    {
        Host.Start("Farm", "call UiControl Shop", "wait 0.5");
        // Half a second is enough for the slide to finish.
        Assert.Equal(0.96f, Host.Object("PanelShop").transform.position.x, 3);
        Assert.Null(Host.Object("ButtonShop"));
        Assert.NotNull(Host.Object("ButtonMoveDown"));

        Host.Run("call UiControl MoveDownTabBar", "wait 0.5");
        Assert.Equal(-0.78f, Host.Object("PanelShop").transform.position.x, 3);
        Assert.NotNull(Host.Object("ButtonShop"));
        Assert.Null(Host.Object("ButtonMoveDown"));
    }

    [Fact]
    public void InViewUiControlsShopDoesNothingAndUicontrolViewsSlides()
    {
        // Both controls exist in View. Only UicontrolView's shop is expected to move.
        Host.Start("View", "call UiControl Shop", "call UicontrolView Shop", "wait 0.5");

        Transform ui = Host.Object("UiControl").transform;
        Transform view = Host.Object("UicontrolView").transform;
        Assert.Equal(-0.78f, ui.Find("PanelShop").position.x, 3);
        Assert.Equal(0.96f, view.Find("PanelShop").position.x, 3);
        // Transform.Find also finds inactive children, so the state is read from activeSelf rather
        // than from a null check.
        Assert.False(view.Find("ButtonShop").gameObject.activeSelf);
        Assert.True(view.Find("ButtonMoveDown").gameObject.activeSelf);
    }

    [Fact]
    public void MoveVolumeAndSoundSwapTheirIconsAndMoveHidesTheShopButton()
    {
        // Move also hides the shop button, besides swapping its own icon.
        Host.Start("Farm", "call UiControl Move", "call UiControl ButtonVolume", "call UiControl ButtonSound");
        Assert.Null(Host.Object("MoveOn"));
        Assert.NotNull(Host.Object("MoveOff"));
        Assert.Null(Host.Object("ButtonShop"));
        Assert.NotNull(Host.Object("VolumeOff"));
        Assert.NotNull(Host.Object("SoundOff"));

        // Move and ButtonVolume are called a second time and switch back. ButtonSound is not
        // repeated, so SoundOff stays.
        Host.Run("call UiControl Move", "call UiControl ButtonVolume");
        Assert.NotNull(Host.Object("MoveOn"));
        Assert.NotNull(Host.Object("ButtonShop"));
        Assert.NotNull(Host.Object("VolumeOn"));

        Host.Start("View", "call UicontrolView Move");
        Assert.False(Host.Object("UicontrolView").transform.Find("MoveOn").gameObject.activeSelf);
    }

    [Fact]
    public void ShowIsStackKeepsTheNamedPanelAndClosesTheRest()
    {
        string[] panels = new[] { "PanelCrop", "PanelPlan", "PanelBreed", "PanelReward", "PanelExit", "PanelMenuFood" };
        Host.Start("Farm", "call UiControl Shop");
        foreach (string panel in panels)
        {
            // Host.Any reaches the panels while they are still inactive.
            Host.Any(panel).SetActive(true);
        }

        Host.Run("call UiControl ShowIsStack Crop", "wait 0.5");

        Assert.NotNull(Host.Object("PanelCrop"));
        foreach (string panel in panels)
        {
            // The panel name is the failure message, so a failure shows which panel stayed open.
            Assert.True(panel == "PanelCrop" || Host.Object(panel) == null, panel);
        }
        // ShowIsStack also slides the open shop back out.
        Assert.Equal(-0.78f, Host.Object("PanelShop").transform.position.x, 3);
    }

    [Fact]
    public void ShowIsStackDoesNothingInView()
    {
        Host.Start("View");
        GameObject panel = Host.Any("PanelCrop");
        panel.SetActive(true);

        Host.Run("call UiControl ShowIsStack Shop");

        // In View the call leaves an open panel active.
        Assert.True(panel.activeSelf);
    }
}
