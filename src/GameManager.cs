/*
 * Sets up the current level from the saved PlayerPrefs key level, which is 0 when unset, and
 * exposes itself through the static instance. Awake places the player. For levels 0 to 2 it also
 * places the Bendi object, activates BendiAi and starts a cycle that picks a new AI status every
 * 25 seconds. Start then activates the matching House entry and configures the item counter, map
 * and flashlight UI for each level. Other scripts read curentLevel and the audio sources through
 * instance.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    #region Variables
    #region Public Variables

    [Separator("House")]
    public GameObject[] House;
    #endregion

    #region Private Variables
    [Separator("Levels Data")]
    [SerializeField]
    GameObject Enviroment;

    [SerializeField]
    GameObject player;

    [SerializeField]
    Transform[] playerPositionPerLevel;
    [HideInInspector]
    public ItemHolder itemHolder;



    [SerializeField]
    AudioSource audio_Click;

    [HideInInspector]
    public int curentLevel;
    #region instances

    public static GameManager instance;

    #endregion
    #region Levels Data
    public static int level;

    #endregion
    #endregion
    #region audio

    [Separator("audio")]
    public AudioSource audio_PickItem;
    public AudioSource audio_DestroyITem;
    public AudioSource audio_Placeitem;
    #endregion
    public GameObject LevelComepete;
    #region BendiAI

    public GameObject BendiAi;
    public GameObject Bendi;
    public Transform[] bendiPositions;

    #endregion
    #region UIVARS
    public GameObject Flash;
    public GameObject Flashbtn;
    #region UITotalItems
    [Separator("UITotalItems")]
    public Text TotalItems;

    #endregion

    #region ButttonsED
    [Separator("Buttons E/D")]
    public GameObject first;

    public GameObject Map;
    public GameObject ItemsToPick;
    #endregion
    #region Keypad
    [Separator("Keypad")]
    public Text KeypadCode;
    #endregion



    #endregion
    #endregion
    #region functions
    public void Awake()
    {

        // ItemPrefData reads curentLevel through this reference, so it must be set before any item
        // records are built.
        instance = GetComponent<GameManager>();

        curentLevel = Constants.CurrentLevel;
        level = PlayerPrefs.GetInt("level");
        SetLevel();
        Debug.Log(PlayerPrefs.GetInt("level"));


    }
    void Start()
    {

        KeypadCode.text = string.Empty;
        // Each level index activates House at that index, so House needs an entry for every saved
        // level. Levels 0 to 3 show the target item count, and a saved level above 4 activates no
        // house.
        if (PlayerPrefs.GetInt("level") == 0)
        {
            House[PlayerPrefs.GetInt("level")].SetActive(true);
            TotalItems.text = "/ " + 5;
        }
        if (PlayerPrefs.GetInt("level") == 1)
        {
            House[PlayerPrefs.GetInt("level")].SetActive(true);
            TotalItems.text = "/ " + 10;
        }
        if (PlayerPrefs.GetInt("level") == 2)
        {
            House[PlayerPrefs.GetInt("level")].SetActive(true);
            TotalItems.text = "/ " + 15;
        }
        if (PlayerPrefs.GetInt("level") == 3)
        {
            TotalItems.text = "/ " + 2;
            House[PlayerPrefs.GetInt("level")].SetActive(true);

            Map.SetActive(false);
            Flash.SetActive(false);
            Flashbtn.SetActive(false);
        }
        // Level 4 sets no target count and instead hides the item list, along with the map and
        // flashlight.
        if (PlayerPrefs.GetInt("level") == 4)
        {
            ItemsToPick.SetActive(false);
            Map.SetActive(false);
            Flash.SetActive(false);
            Flashbtn.SetActive(false);
            House[PlayerPrefs.GetInt("level")].SetActive(true);
        }
    }

    void SetLevel()
    {
        if (Enviroment)
        {
            Enviroment.SetActive(true);
        }
       

        int playerPositionIndex = Random.Range(0, playerPositionPerLevel.Length);
        // The position is indexed by the saved level, so playerPositionPerLevel needs an entry for
        // each level reached.
        player.transform.position = playerPositionPerLevel[(PlayerPrefs.GetInt("level"))].transform.position;


        // Levels above 2 leave BendiAi untouched and never start the status cycle.
        if (PlayerPrefs.GetInt("level") == 0)
        {

            Bendi.transform.position = bendiPositions[PlayerPrefs.GetInt("level")].transform.position;
            BendiAi.SetActive(true);
            BendiPositionChanger();
        }
        else if (PlayerPrefs.GetInt("level") == 1)
        {
            Bendi.transform.position = bendiPositions[PlayerPrefs.GetInt("level")].transform.position;
            BendiAi.SetActive(true);
            BendiPositionChanger();
        }
        else if (PlayerPrefs.GetInt("level") == 2)
        {
            Bendi.transform.position = bendiPositions[PlayerPrefs.GetInt("level")].transform.position;
            BendiAi.SetActive(true);
            BendiPositionChanger();
        }


        player.transform.rotation = playerPositionPerLevel[playerPositionIndex].transform.rotation;
    }


    

    public void PlayClickSound()
    {
        audio_Click.PlayOneShot(audio_Click.clip);
    }


    void Update()
    {
    }

    void BendiPositionChanger()
    {


        if (PlayerPrefs.GetInt("level") == 0)
        {
            // The integer Random.Range excludes its upper bound: level 0 picks status 0 or 1,
            // level 1 picks 2 to 6, and level 2 picks 7 to 9.
            AISetting.ChangeAiStatus(Random.Range(0, 2));

        }
        else if (PlayerPrefs.GetInt("level") == 1)
        {
            AISetting.ChangeAiStatus(Random.Range(2, 7));


        }
        else if (PlayerPrefs.GetInt("level") == 2)
        {

            AISetting.ChangeAiStatus(Random.Range(7, 10));
        }
        // The coroutine calls back into this method after 25 seconds, so a new status is picked
        // every 25 seconds until this object is disabled or destroyed.
        StartCoroutine(randomSpwanerOfBendi());


    }

    IEnumerator randomSpwanerOfBendi()
    {
        yield return new WaitForSeconds(25);

        BendiPositionChanger();


    }


    #endregion


}
