/*
 * Plays animal sound cues and toggles mute through AudioController. Recive maps an animal name to
 * a per-animal method, which plays a hunger clip when state is true and a finish clip when false.
 * Any other name is ignored. The two static flags record whether background music and animal
 * sounds are muted, and the Mute methods flip them and set the matching category volumes to 0 or
 * 1.
 */
using UnityEngine;

public class SoundManager : Singleton<SoundManager>
{
    /// <summary>
    /// True means muted. Being static, the value is shared across instances and can be read without
    /// one.
    /// </summary>
    public static bool isBackground;

    public static bool isAnimal;

    private void Start()
    {
        // Clears both flags. Category volumes are not set here.
        SoundManager.isBackground = false;
        SoundManager.isAnimal = false;
    }

    /// <summary>
    /// Names are matched exactly and case-sensitively. The clip keys below are passed to
    /// AudioController verbatim, with differing spellings per animal, so they must match its
    /// entries exactly.
    /// </summary>
    public void Recive(string name, bool state)
    {
        switch (name)
        {
            case "Chicken":
                this.SoundChicken(state);
                break;
            case "Cow":
                this.SoundCow(state);
                break;
            case "Pig":
                this.SoundPig(state);
                break;
            case "Goat":
                this.SoundGoat(state);
                break;
            case "Sheep":
                this.SoundSheep(state);
                break;
        }
    }

    private void SoundBackground()
    {
        MonoBehaviour.print("da chay sound background!!!!!!!!!!!!!!1");
        AudioController.PlayMusic("Background");
    }

    private void SoundCow(bool state)
    {
        if (state)
        {
            AudioController.PlayMusic("CowHungger");
        }
        else
        {
            AudioController.PlayMusic("CowFinish");
        }
    }

    private void SoundPig(bool state)
    {
        if (state)
        {
            AudioController.PlayMusic("PigHungger");
        }
        else
        {
            AudioController.PlayMusic("PigFinish");
        }
    }

    private void SoundSheep(bool state)
    {
        if (state)
        {
            AudioController.PlayMusic("SheepHungger");
        }
        else
        {
            AudioController.PlayMusic("SheepFinish");
        }
    }

    private void SoundGoat(bool state)
    {
        if (state)
        {
            AudioController.PlayMusic("GoatHunger");
        }
        else
        {
            AudioController.PlayMusic("GoatFinish");
        }
    }

    private void SoundChicken(bool state)
    {
        if (state)
        {
            AudioController.PlayMusic("ChickenHunger");
        }
        else
        {
            AudioController.PlayMusic("ChickenFinish");
        }
    }

    /// <summary>
    /// The first call mutes: the flag goes from false to true and the Background volume drops to 0.
    /// The next call restores it to 1.
    /// </summary>
    public void MuteBackground()
    {
        SoundManager.isBackground = !SoundManager.isBackground;
        if (SoundManager.isBackground)
        {
            AudioController.SetCategoryVolume("Background", 0f);
        }
        else
        {
            AudioController.SetCategoryVolume("Background", 1f);
        }
    }

    /// <summary>
    /// Mutes or restores all five animal categories together. There is no per-animal mute.
    /// </summary>
    public void MuteSoundAnimal()
    {
        SoundManager.isAnimal = !SoundManager.isAnimal;
        if (SoundManager.isAnimal)
        {
            AudioController.SetCategoryVolume("Chicken", 0f);
            AudioController.SetCategoryVolume("Cow", 0f);
            AudioController.SetCategoryVolume("Pig", 0f);
            AudioController.SetCategoryVolume("Goat", 0f);
            AudioController.SetCategoryVolume("Sheep", 0f);
        }
        else
        {
            AudioController.SetCategoryVolume("Chicken", 1f);
            AudioController.SetCategoryVolume("Cow", 1f);
            AudioController.SetCategoryVolume("Pig", 1f);
            AudioController.SetCategoryVolume("Goat", 1f);
            AudioController.SetCategoryVolume("Sheep", 1f);
        }
    }
}
