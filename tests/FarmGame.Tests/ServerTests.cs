/*
 * Runs FarmServer on a free loopback port for each test and points LoadNameView.url at it. Farms
 * are stored with SendToSaver, and the View scene lists them as ItemView rows. xUnit makes a new
 * instance for each test and calls Dispose afterwards, which stops that test's server. Scenes are
 * built with Host.Load rather than Host.Start, because Start would reset the url to the
 * server-less address.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

/// <summary>
/// The farm server's jobs, with its stand-in started on a free port and the game pointed at it.
/// </summary>
public class ServerTests : IDisposable
{
    private FarmServer server;

    private void Serve(int capacity)
    {
        // Port 0 lets the system pick a free port. The probe is stopped so that FarmServer can
        // bind that port.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        this.server = new FarmServer(port, capacity);
        LoadNameView.url = "http://localhost:" + port + "/FarmServer/FarmServlet";
        PlayerPrefs.DeleteAll();
    }

    public void Dispose()
    {
        // Every test here calls Serve first, so server is set.
        this.server.Stop();
    }

    private static List<string> Rows()
    {
        List<string> rows = new List<string>();
        // Each row is its number label, a space and its name.
        foreach (ItemView row in UnityEngine.Object.FindObjectsOfType<ItemView>())
        {
            rows.Add(row.textStt.text + " " + row.textName.text);
        }
        return rows;
    }

    [Fact]
    public void ListShowsEveryFarmButThePlayersOwnNumberedAsTheServerListsThem()
    {
        this.Serve(100);
        LoadNameView.SendToSaver("Ann", "a");
        LoadNameView.SendToSaver(SaveData.GetName(), "mine");
        LoadNameView.SendToSaver("Bob", "b");

        Host.Load("View");

        // The player's own farm is left out, but the numbering keeps its slot: Ann is 1 and Bob is
        // 3.
        Assert.Equal(new[] { "1 Ann", "3 Bob" }, Rows());
        Assert.Equal("The farms have loaded", Host.Text("Messenger"));
        Assert.Contains("LoadLevel Menu", Host.Run("key Escape"));
    }

    [Fact]
    public void DataFullSetsTheFlagAndListsTheFiveDefaultFarmers()
    {
        // A capacity of one is filled by Ann's farm.
        this.Serve(1);
        LoadNameView.SendToSaver("Ann", "a");

        Host.Load("View");

        Assert.True(SaveData.IsDataFull());
        Assert.Equal(new[] { "1 farmer01", "2 farmer02", "3 farmer03", "4 farmer04", "5 farmer05" }, Rows());
    }

    [Fact]
    public void EmptyAnswerShowsTheCouldNotLoadMessage()
    {
        this.Serve(100);

        Host.Load("View");

        Assert.Equal("The farms could not be loaded", Host.Text("Messenger"));
        Assert.Empty(Rows());

        // No server answers at all.
        LoadNameView.url = Host.NoServer;
        Host.Load("View");
        Assert.Equal("The farms could not be loaded", Host.Text("Messenger"));
    }

    [Fact]
    public void SavingAFarmUploadsItsSnapshotUnderThePlayersName()
    {
        this.Serve(100);

        Host.Load("Farm", "wait 2", "call Save SaveGame");

        // LoadData with empty strings is expected to return the stored body: the name, "&" and the
        // snapshot.
        Assert.Equal(SaveData.GetName() + "&" + Save.data, LoadNameView.LoadData(LoadNameView.url, string.Empty, string.Empty));
    }

    [Fact]
    public void ClickingAFarmsRowShowsThatFarmAndItsName()
    {
        this.Serve(100);
        Host.Load("Farm", "wait 2", "call RewardManager RewardGame 2", "call Save SaveGame");
        string owner = SaveData.GetName();
        // Clearing PlayerPrefs makes the View scene run as a different player, so the saved farm
        // is listed instead of being left out as the player's own.
        PlayerPrefs.DeleteAll();

        Host.Load("View");
        string output = Host.Run("call Row(Clone) ButtonShow");

        // Showing a farm plays ViewOut on PanelView, and ShowIn later plays ViewIn.
        Assert.Contains("Animator PanelView ViewOut", output);
        Assert.Equal(owner, Host.Text("NamePlayer"));
        Assert.Equal(10100, Host.Get<GameManager>("GameManager").gold);
        Assert.Equal(Car.State.GoHome, Host.Get<Car>("Car").state);
        Assert.Contains("Animator PanelView ViewIn", Host.Run("call PanelView ShowIn"));
    }
}
