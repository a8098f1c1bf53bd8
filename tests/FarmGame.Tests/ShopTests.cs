/*
 * Tests the shop tabs and how buttons unlock by level in the Farm scene. Covered reports whether a
 * button's Hide child is active. It finds the button with Host.Any, so it also works on buttons in
 * closed panels.
 */
using UnityEngine;
using Xunit;

public class ShopTests
{
    private static bool Covered(string button)
    {
        return Host.Any(button).transform.Find("Hide").gameObject.activeSelf;
    }

    [Fact]
    public void TabsShowOneMarkerAndPanelAndLevelTwoOpensItsButtonsWithTheirCounts()
    {
        Host.Start("Farm", "call ShopGUIManager BtAnimal");
        string[] tabs = new[] { "Chuong", "Animal", "MayMoc", "Tree", "TrangTri" };
        foreach (string tab in tabs)
        {
            // Only the chosen tab's marker and panel are found; the other four give null.
            Assert.Equal(tab == "Animal", Host.Object("Select" + tab) != null);
            Assert.Equal(tab == "Animal", Host.Object("Shop" + tab) != null);
        }
        Assert.True(Covered("ButtonAnimal0"));

        Host.Run("wait 2");
        // Experience of 100 brings the level to 2 on CheckLevel. The count label then reads "0",
        // and its child reads "/5", the level-2 maximum for the first animal.
        Host.Get<GameManager>("GameManager").experience = 100;
        Host.Run("call GameManager CheckLevel", "wait 0.1");

        Transform number = Host.Object("ButtonAnimal0").transform.Find("LabelNumber");
        Assert.False(Covered("ButtonAnimal0"));
        Assert.True(Host.Get<Collider>("ButtonAnimal0").enabled);
        Assert.Equal("0", number.GetComponent<UILabel>().text);
        Assert.Equal("/5", number.GetChild(0).GetComponent<UILabel>().text);
        Assert.True(Covered("ButtonAnimal1"));
    }

    [Fact]
    public void GoatBarnOpensOnlyAboveLevelTwentySix()
    {
        // At level 26 the goat barn, Chuong4, stays covered while Chuong5 is open.
        Host.Start("Farm", "call ShopGUIManager ItemBar 26");
        Assert.True(Covered("ButtonChuong4"));
        Assert.False(Covered("ButtonChuong5"));

        Host.Run("call ShopGUIManager ItemBar 27");
        Assert.False(Covered("ButtonChuong4"));
        // At level 27 Chuong4 opens, and Tree4 is still covered.
        Assert.True(Covered("ButtonTree4"));
    }
}
