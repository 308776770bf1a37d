// Stand-in for the PlayerPrefsX helper: a Vector3 saved as three floats through PlayerPrefs.
using UnityEngine;

public static class PlayerPrefsX
{
    public static void SetVector3(string key, Vector3 value)
    {
        PlayerPrefs.SetFloat(key + "_x", value.x);
        PlayerPrefs.SetFloat(key + "_y", value.y);
        PlayerPrefs.SetFloat(key + "_z", value.z);
    }

    public static Vector3 GetVector3(string key, Vector3 defaultValue)
    {
        if (!PlayerPrefs.HasKey(key + "_x"))
            return defaultValue;
        return new Vector3(PlayerPrefs.GetFloat(key + "_x"), PlayerPrefs.GetFloat(key + "_y"), PlayerPrefs.GetFloat(key + "_z"));
    }
}
