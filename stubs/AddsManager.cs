// Stand-in for the game's ad manager: the ad service is not rebuilt, so GameComplete only logs that
// an ad would show.
using UnityEngine;

public class AddsManager : MonoBehaviour
{
    public static AddsManager Instance;

    void Awake()
    {
        Instance = this;
    }

    public void GameComplete()
    {
        Debug.Log("AddsManager: game complete, an ad would show");
    }
}
