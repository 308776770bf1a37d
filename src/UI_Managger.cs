using UnityEngine;

/// <summary>
/// Holds the shared UI that other scripts reach: the store and the search bar.
/// </summary>
public class UI_Managger : MonoBehaviour
{
    public static UI_Managger Instance;

    public GameObject Store;
    public SearchBar searchBar;

    private void Awake()
    {
        Instance = GetComponent<UI_Managger>();
    }
}
