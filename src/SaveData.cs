/*
 * Static PlayerPrefs helpers: a boolean flag kept as text, and a player name created and stored on
 * first read.
 */
using UnityEngine;
using System;

public class SaveData : MonoBehaviour
{
    private const string _DATA_FULL = "DATA_FULL";
    private const string NAME_GAME = "NAME_GAME";

    public static void SaveDataFull(bool isFull)
    {
        PlayerPrefs.SetString(_DATA_FULL, isFull + string.Empty);
        PlayerPrefs.Save();
    }

    public static bool IsDataFull()
    {
        try
        {
            // A missing key reads as an empty string, which Parse rejects, so an unset or
            // malformed flag yields false.
            return bool.Parse(PlayerPrefs.GetString(_DATA_FULL).Trim());
        }
        catch (Exception)
        {

            return false;
        }
    }

    public static string GetName()
    {
        string name = PlayerPrefs.GetString(NAME_GAME);
        if (name.Trim().Equals(string.Empty))
        {
            // The exclusive upper bound gives P100000 through P999998; saving at once keeps later
            // calls consistent.
            name = "P" + UnityEngine.Random.Range(100000, 999999);
            SaveName(name);
        }
        return name;
    }
    public static void SaveName(string name)
    {
        PlayerPrefs.SetString(NAME_GAME, name);
        PlayerPrefs.Save();
    }
    
}
