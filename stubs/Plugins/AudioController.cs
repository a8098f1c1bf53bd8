// Stand-in for the audio toolkit's AudioController, a plug-in that can't be had here, and there is
// no audio device: it prints what it would play or set.
using System;

public static class AudioController
{
    public static void PlayMusic(string audioID)
    {
        Console.WriteLine("PlayMusic " + audioID);
    }

    public static void SetCategoryVolume(string name, float volume)
    {
        Console.WriteLine("SetCategoryVolume " + name + " " + volume);
    }
}
