using UnityEngine;

/// <summary>
/// Values kept between sessions in PlayerPrefs.
/// </summary>
public static class Constants
{
    public static int Coins
    {
        get { return PlayerPrefs.GetInt("Coins"); }
        set { PlayerPrefs.SetInt("Coins", value); }
    }

    /// <summary>
    /// The level being played, saved under "level" as GameManager reads it.
    /// </summary>
    public static int CurrentLevel
    {
        get { return PlayerPrefs.GetInt("level"); }
    }
}
