/*
 * Unlocks level entries from the saved ulevel value. Each index up to that value has its lock
 * image hidden and its text shown, so 2 unlocks entries 0, 1 and 2.
 */
using UnityEngine;

public class levelUnlocking : MonoBehaviour
{
    public GameObject[] levelText;
    public GameObject[] LockedImages;

    // Start is called before the first frame update
    void Start()
    {
        // A first run saves 0, so entry 0 unlocks and later reads find the key.
        if (!PlayerPrefs.HasKey("ulevel"))
        {
            PlayerPrefs.SetInt("ulevel", 0);
            PlayerPrefs.Save();
        }

        
        if (PlayerPrefs.GetInt("ulevel")>= 0)
        {
            LockedImages[0].SetActive(false);
            levelText[0].SetActive(true);
        }
        if (PlayerPrefs.GetInt("ulevel") >= 1)
        {
            LockedImages[1].SetActive(false);
            levelText[1].SetActive(true);
        }
        if (PlayerPrefs.GetInt("ulevel") >= 2)
        {
            LockedImages[2].SetActive(false);
            levelText[2].SetActive(true);
        }
        if (PlayerPrefs.GetInt("ulevel") >= 3)
        {
            LockedImages[3].SetActive(false);
            levelText[3].SetActive(true);
        }
        // Values above 4 unlock the same five entries. Once ulevel reaches 4, both arrays need at
        // least five elements.
        if (PlayerPrefs.GetInt("ulevel") >= 4)
        {
            LockedImages[4].SetActive(false);
            levelText[4].SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
    }
}
