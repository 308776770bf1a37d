/*
 * Marks searchable furniture. It starts with the before material, and StartSearchBar shows the
 * shared search bar from UI_Managger. LayerChanger finishes the search by swapping to the after
 * material, moving to layer 0 and hiding and resetting the bar.
 */
using UnityEngine;

public class GenericFurniture : MonoBehaviour
{
    [Separator("OnlyBoolToCheckIfHitting")]
    public bool FurnitureCounter;
    SearchBar searchBar;
    [Separator("MaterialChange")]
    public Material  BeforeSearch;
    public Material AfterSearch;
    // Start is called before the first frame update
    void Start()
    {
        FurnitureCounter = false;
        searchBar = UI_Managger.Instance.searchBar;
        gameObject.GetComponent<MeshRenderer>().material = BeforeSearch;
    }

    public void StartSearchBar()
    {
        FurnitureCounter = true;
       // The flag was set true just above, so the bar always shows and the flag ends false.
       if(FurnitureCounter)
        {
            searchBar.gameObject.SetActive(true);
        }
        FurnitureCounter = false;
    }
    public void LayerChanger()
    {
        gameObject.GetComponent<MeshRenderer>().material = AfterSearch;
        gameObject.layer = 0;
        searchBar.gameObject.SetActive(false);
        searchBar.barbool = false;
    }
  
}
