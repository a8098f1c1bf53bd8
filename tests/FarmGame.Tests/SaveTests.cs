/*
 * Tests saving and loading a farm. Save.SaveGame writes PlayerPrefs keys, prints the snapshot
 * after "data is" and later loads the Menu scene. SaveData keeps the player's name and the
 * DATA_FULL flag. A snapshot from Save.data is replayed in the View scene through
 * LoadDataFromServer.AnalyzeData. The SaveGame component writes XML files under
 * Application.dataPath/Data. These tests share PlayerPrefs, static fields and files, which is why
 * Host.cs turns off parallel test runs.
 */
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using UnityEngine;
using Xunit;

public class SaveTests
{
    [Fact]
    public void SavingKeepsTheFarmInPlayerPrefsPrintsTheSnapshotAndLoadsTheMenu()
    {
        Host.Start("Farm", "wait 2");

        string output = Host.Run("call Save SaveGame");

        // Matches fragments of the printed snapshot rather than the whole text, so other parts of
        // it may change.
        Assert.Contains("data is : 0$Idle,0,0,@3$True,", output);
        Assert.Contains("@1$1,10000,30,0,6,", output);
        Assert.Equal("Idle", PlayerPrefs.GetString("Carstate"));
        Assert.Equal("Wheat", PlayerPrefs.GetString("Patch0namechild"));
        // GetString gives an empty string for a missing key, so matching "False" shows that the
        // key was written.
        Assert.Equal("False", PlayerPrefs.GetString("Barn2enable"));
        // The level is still Farm right after saving. Menu is loaded only during the following
        // 1.5-second wait.
        Assert.Equal("Farm", Application.loadedLevelName);
        Assert.Contains("LoadLevel Menu", Host.Run("wait 1.5"));
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void SnapshotIsSkippedOnceDataFullIsSet()
    {
        Host.Start("Farm");
        // Called directly rather than through Host.Run, so anything it prints is not captured.
        SaveData.SaveDataFull(true);

        string output = Host.Run("call Save SaveGame");

        Assert.DoesNotContain("data is", output);
        // The PlayerPrefs keys are still written when the snapshot is skipped.
        Assert.Equal("Idle", PlayerPrefs.GetString("Carstate"));
    }

    [Fact]
    public void EscapeShowsTheExitPanelNoSaveClosesItYesSaveSavesAndLoadsThank()
    {
        Host.Start("Farm", "wait 2");
        Assert.NotNull(Host.Object("PanelReward"));

        // The harness holds Escape for one frame. The exit panel opens and the reward panel is
        // closed.
        Host.Run("key Escape");
        Assert.NotNull(Host.Object("PanelExit"));
        Assert.Null(Host.Object("PanelReward"));

        Host.Run("call Save NoSave");
        Assert.Null(Host.Object("PanelExit"));

        // YesSave writes the keys, as the Carstate check shows, and loads Thank.
        Assert.Contains("LoadLevel Thank", Host.Run("call Save YesSave"));
        Assert.Equal("Idle", PlayerPrefs.GetString("Carstate"));
        Assert.Equal("Thank", Application.loadedLevelName);
    }

    [Fact]
    public void PlayerNameIsMadeOnceAndKeptAndDataFullIsFalseUntilSet()
    {
        Host.Start("Farm");

        string name = Host.Run("call SaveData GetName");
        // Expects "returned P" followed by exactly six digits at the end of the output. The second
        // call prints the same text, so the name was kept.
        Assert.Matches(new Regex(@"returned P\d{6}\s*$"), name);
        Assert.Equal(name, Host.Run("call SaveData GetName"));

        Assert.Contains("returned False", Host.Run("call SaveData IsDataFull"));
        PlayerPrefs.SetString("DATA_FULL", "full");
        // Writing the key directly with another value does not count; only SaveDataFull(true)
        // makes IsDataFull return true.
        Assert.Contains("returned False", Host.Run("call SaveData IsDataFull"));
        Assert.Contains("returned True", Host.Run("call SaveData SaveDataFull true", "call SaveData IsDataFull"));
    }

    [Fact]
    public void AnalyzeDataSetsAViewSceneToWhatAFarmSceneSaved()
    {
        // A device whose locale writes decimals with a comma.
        CultureInfo culture = CultureInfo.CurrentCulture;
        // This culture writes 0.25 as "0,25". The check on Machine0's y below shows that the
        // snapshot round-trips the decimal anyway.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            AnalyzeDataSetsAViewSceneToWhatAFarmSceneSavedInThisCulture();
        }
        finally
        {
            // CurrentCulture belongs to the running thread, so it is restored for the tests that
            // run after this one.
            CultureInfo.CurrentCulture = culture;
        }
    }

    private static void AnalyzeDataSetsAViewSceneToWhatAFarmSceneSavedInThisCulture()
    {
        Host.Start("Farm", "wait 2", "call RewardManager RewardGame 2");
        // Each change moves a checked value away from its default, so a value that was not carried
        // over fails its check.
        Host.Object("Chicken1").SetActive(false);
        Host.Get<Animals>("Cow0").stateEnum = Animals.State.Finish;
        Host.Object("Machine0").transform.localPosition = new Vector3(0.5f, 0.25f, 0f);
        Host.Object("Dat1").transform.Find("Corn").gameObject.SetActive(false);
        Host.Object("Dat1").transform.Find("Wheat").gameObject.SetActive(true);
        Host.Run("call Save SaveGame");
        // Kept in a local before the View scene is built.
        string data = Save.data;

        // Host.Start clears PlayerPrefs, so the View checks see what AnalyzeData set rather than
        // keys left by the Farm save.
        Host.Start("View");
        Host.Get<LoadDataFromServer>("LoadDataFromServer").AnalyzeData(data);

        GameManager game = Host.Get<GameManager>("GameManager");
        Assert.Equal(new[] { 1, 10100, 31 }, new[] { game.level, game.gold, game.ruby });
        Assert.Equal(5, Host.Get<BuyItemManager>("BuyItemManager").arrayMaxShopAnimal[0]);
        Assert.Equal(Car.State.GoHome, Host.Get<Car>("Car").state);
        Assert.Equal(85, Host.Get<Car>("Car").goldVend);
        Assert.Null(Host.Object("Chicken1"));
        Assert.Equal(Animals.State.Finish, Host.Get<Animals>("Cow0").stateEnum);
        // Checked to 3 decimal places.
        Assert.Equal(0.25f, Host.Object("Machine0").transform.localPosition.y, 3);
        Assert.True(Host.Object("Dat1").transform.Find("Wheat").gameObject.activeSelf);
        Assert.False(Host.Object("Dat1").transform.Find("Corn").gameObject.activeSelf);
    }

    [Fact]
    public void SaveSceneLeavesTheGameValuesInDataGameXml()
    {
        // Starts from the shipped file, whatever an earlier run left there.
        string path = Application.dataPath + "/Data/DataGame.xml";
        File.WriteAllText(path, "<DataGame />");
        Host.Start("Farm", "wait 2", "call SaveGame SaveScene");

        XmlDocument xml = new XmlDocument();
        xml.Load(path);
        XmlElement root = xml.DocumentElement;
        // XmlNode's indexer gives null for a missing element, so a missing name fails here with a
        // NullReferenceException rather than an assertion message.
        Assert.Equal(new[] { "1", "10000", "30" }, new[] { root["level"].InnerText, root["gold"].InnerText, root["rubu"].InnerText });

        // The layout's saves: each part in its own file, the machines active only.
        string[] files = new[] { "Machines", "FruitTree", "Barn", "TrangTri", "Path" };
        foreach (string file in files)
        {
            // Each file is reset to an empty root named after the file, so the counts below come
            // from this run only.
            File.WriteAllText(Application.dataPath + "/Data/" + file + ".xml", "<" + file + " />");
        }
        Host.Run("call SaveGame SaveMayMoc", "call SaveGame SaveFruitTree", "call SaveGame SaveChuong", "call SaveGame SaveTrangTri", "call SaveGame SavePath");
        string[] saved = new string[files.Length];
        for (int i = 0; i < files.Length; i++)
        {
            xml.Load(Application.dataPath + "/Data/" + files[i] + ".xml");
            // FirstChild is null in an empty file, so the ?. operator makes that entry "0 "
            // instead of throwing.
            saved[i] = xml.DocumentElement.ChildNodes.Count + " " + xml.DocumentElement.FirstChild?.Name;
        }
        // Expects one active machine, three fruit trees, barns and decorations, and four paths.
        Assert.Equal(new[] { "1 machines", "3 fruittree", "3 barn", "3 trangtri", "4 path" }, saved);
    }
}
