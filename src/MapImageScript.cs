/*
 * Opens and closes the level map and moves a red fill bar. MapOn treats the Levels Animator's
 * enabled flag as the open state and shows or hides the map for the saved level together with
 * Levels. Each frame the icon follows the player. The red fill rises while the map is open and
 * falls while it is closed.
 */
using UnityEngine;
using UnityEngine.UI;

public class MapImageScript : MonoBehaviour
{
    public GameObject Levels;

    public Image red;

    public GameObject NoBattery;
    public GameObject[] maps;

    [Separator("New Map")]
    public Transform Player;
    public GameObject Icon;
    bool iconicbool;
    // Start is called before the first frame update
    void Start()
    {
    }
    public void MapOn()
    {
        Debug.Log("Map");
        if(Levels.GetComponent<Animator>().enabled)
        {
            // maps is indexed by the saved level, so it needs an entry for every level value,
            // including 0 when the key is missing.
            maps[PlayerPrefs.GetInt("level")].SetActive(false);
            Levels.GetComponent<Animator>().enabled = false;
            Levels.SetActive(false);
        }
          
        else
        {
            maps[PlayerPrefs.GetInt("level")].SetActive(true);
            Levels.SetActive(true);
            Levels.GetComponent<Animator>().enabled = true;
        }
          
     
        

    }
    private void Update()
    {
        Icon.transform.rotation = Quaternion.Euler(0f, Player.eulerAngles.y+ -180, 0f);
        Icon.transform.position = new Vector3(Player.transform.position.x, -46.32f, Player.transform.position.z);
        if (Levels.GetComponent<Animator>().enabled)
        {
            // At 0.001 per frame the bar fills from empty in about 1000 frames. Once full,
            // NoBattery appears and the fill steps back down, so it then hovers near 1.
            if (red.GetComponent<Image>().fillAmount <1)
            {
                red.GetComponent<Image>().fillAmount = red.GetComponent<Image>().fillAmount + .001f;
            }
            else {
                NoBattery.SetActive(true);
                red.GetComponent<Image>().fillAmount = red.GetComponent<Image>().fillAmount - .001f;

            }
        }
        else if (Levels.GetComponent<Animator>().enabled == false && red.GetComponent<Image>().fillAmount>0)
        {
            // Closing the map drains the bar at the same rate and hides NoBattery until the fill
            // reaches 0.
            red.GetComponent<Image>().fillAmount = red.GetComponent<Image>().fillAmount - .001f;
            NoBattery.SetActive(false);

        }

    }
}
