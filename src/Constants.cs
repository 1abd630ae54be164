using UnityEngine;

/// <summary>
/// Music and sound are settings kept in PlayerPrefs, on unless set to 0.
/// </summary>
public class Constants
{
    public static bool isMusicOn()
    {
        return PlayerPrefs.GetInt("Music", 1) != 0;
    }
    public static bool isSoundOn()
    {
        return PlayerPrefs.GetInt("Sound", 1) != 0;
    }
}
