using UnityEngine;

public class SearchBar : MonoBehaviour
{
    
    public bool barbool;

    public AudioClip searchClip;
    // Start is called before the first frame update
    void Start()
    {
        barbool = false;
    }

   /// <summary>
   /// Sets barbool; GenericFurniture.LayerChanger clears it after a search.
   /// </summary>
   public void LayerChangerFuncCounter()
    {
        gameObject.GetComponent<AudioSource>().PlayOneShot(searchClip);
        barbool = true;
    }
}
