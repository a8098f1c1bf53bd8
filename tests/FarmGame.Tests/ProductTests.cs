/*
 * Tests harvested products, animal sounds and scroll-view centring in the Farm scene. Each test
 * builds the scene with Host.Start, types spawn, wait and call commands, then checks positions,
 * sprite names or the console text captured by Host.Run. Product tells a harvested item apart from
 * a field plant of the same name by its Havert component.
 */
using UnityEngine;
using Xunit;

public class ProductTests
{
    // The harvested product, not the field's plant of the same name.
    private static GameObject Product(string name)
    {
        // Gives null once no live object matches, and the last wheat check relies on that.
        return Engine.LiveObjects().Find(go => go.name == name && go.GetComponent<Havert>() != null);
    }

    [Fact]
    public void HarvestedWheatFliesToTheFoodStorageAndIsGone()
    {
        Host.Start("Farm", "spawn Wheat", "wait 1");
        Assert.Equal("Wheat", Product("Wheat").GetComponent<SpriteRenderer>().sprite.name);
        float x = Product("Wheat").transform.position.x;
        // One second after spawning, the wheat is expected between -3 and -1 on x.
        Assert.InRange(x, -3f, -1f);

        // The next window, -4 to -3.6, shows the wheat moving left. Only ranges are checked, so
        // small changes in speed still pass.
        Host.Run("wait 1");
        Assert.InRange(Product("Wheat").transform.position.x, -4f, -3.6f);
        Host.Run("wait 0.2");
        // Gone within a further 0.2 seconds.
        Assert.Null(Product("Wheat"));
    }

    [Fact]
    public void AnimalsAndLavenderGoToTheItemStorage()
    {
        Host.Start("Farm", "spawn Cow", "spawn Lavender", "wait 1");

        // Cow and lavender both end up on the positive x side, away from the food storage at
        // negative x.
        Assert.InRange(Product("Cow").transform.position.x, 1f, 3f);
        Assert.InRange(Product("Lavender").transform.position.x, 1f, 3f);
        Assert.Equal("Lavender", Product("Lavender").GetComponent<SpriteRenderer>().sprite.name);
    }

    [Fact]
    public void AnimalSoundsPlayHungryOrFinishedAndUnlistedAnimalsNothing()
    {
        Host.Start("Farm");

        // Sound calls are checked only through the text they print, with the clip names as they
        // stand.
        Assert.Contains("PlayMusic CowHungger", Host.Run("call SoundManager Recive Cow true"));
        Assert.Contains("PlayMusic CowFinish", Host.Run("call SoundManager Recive Cow false"));
        // An animal outside the handled set prints no PlayMusic line at all.
        Assert.DoesNotContain("PlayMusic", Host.Run("call SoundManager Recive Rabbit true"));
    }

    [Fact]
    public void MuteSetsMusicThenTheFiveAnimalsToZeroAndTheNextCallBackToOne()
    {
        Host.Start("Farm");

        // Each call toggles: the first sets the volume to 0, the second sets it back to 1.
        Assert.Contains("SetCategoryVolume Background 0", Host.Run("call SoundManager MuteBackground"));
        Assert.Contains("SetCategoryVolume Background 1", Host.Run("call SoundManager MuteBackground"));
        string muted = Host.Run("call SoundManager MuteSoundAnimal");
        string restored = Host.Run("call SoundManager MuteSoundAnimal");
        foreach (string animal in new[] { "Chicken", "Cow", "Pig", "Goat", "Sheep" })
        {
            Assert.Contains("SetCategoryVolume " + animal + " 0", muted);
            Assert.Contains("SetCategoryVolume " + animal + " 1", restored);
        }
    }

    [Fact]
    public void ClickSpringsTheScrollViewToCentreTheItemOnItsScrollableAxis()
    {
        // Two seconds give the spring time to settle before the positions are read.
        Host.Start("Farm", "call Item2 OnClick", "wait 2");

        Vector3 panel = Host.Object("ScrollView").transform.localPosition;
        // Centring Item2 moves the panel by -3 on both axes and puts the item at world x 0. Each
        // check is to 2 decimal places.
        Assert.Equal(-3f, panel.x, 2);
        Assert.Equal(-3f, panel.y, 2);
        Assert.Equal(0f, Host.Object("Item2").transform.position.x, 2);
    }

    [Fact]
    public void CentringHelperCentresInsteadAndDoesNothingWhenDisabled()
    {
        Host.Start("Farm");
        // Added after the scene is built, so the helper joins an existing grid.
        UICenterOnChild helper = Host.Object("Grid").AddComponent<UICenterOnChild>();
        helper.enabled = false;

        Host.Run("call Item2 OnClick", "wait 2");
        // While the helper is disabled, clicking is expected to leave the panel's x at 0.
        Assert.Equal(0f, Host.Object("ScrollView").transform.localPosition.x, 2);

        helper.enabled = true;
        Host.Run("call Item3 OnClick", "wait 2");
        Assert.Equal(0f, Host.Object("Item3").transform.position.x, 2);
        // Once enabled, the helper centres Item3 on x only, and its y stays at -3.
        Assert.Equal(-3f, Host.Object("Item3").transform.position.y, 2);
    }
}
