/*
 * Compares the keypad text with a fixed code chosen by the saved level. On a match it opens one of
 * two doors and hides the panel; on a mismatch it plays the wrong sound.
 */
using UnityEngine;

public class EnterFunctionallity : MonoBehaviour
{
    public GameManager GameManagerObj;
    string CompareCode;

    public GameObject Panel;
    [Separator("DoorUnlock")]
    public HDK_NormalDoor NormalDoorObj;
    public HDK_NormalDoor NormalDoorObj2;
    public AudioClip wrong;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void EnterFunction()
    {
        // Level 3 uses the first door and code. Every other level uses the second pair, including
        // a missing key, which GetInt reads as 0.
        if (PlayerPrefs.GetInt("level") == 3)
        {
            CompareCode = "64328";
            // string.Compare returns 0 only for equal strings, so a shorter or longer entry fails.
            // The keypad text is left as typed on both outcomes.
            if (string.Compare(CompareCode, GameManagerObj.KeypadCode.text) == 0)
            {
                NormalDoorObj.TypeOfSafe = SafeMode.Open;
                NormalDoorObj.gameObject.GetComponent<HDK_InteractObject>().ItemName = "DOOR";
                Panel.SetActive(false);
                Debug.Log("Its true");

            }
            else
            {
                Debug.Log("Its False");
                // Needs an AudioSource on this same object.
                gameObject.GetComponent<AudioSource>().PlayOneShot(wrong);
            }
        }
        else
        {
            CompareCode = "10647";
            if (string.Compare(CompareCode, GameManagerObj.KeypadCode.text) == 0)
            {
                NormalDoorObj2.TypeOfSafe = SafeMode.Open;
                NormalDoorObj2.gameObject.GetComponent<HDK_InteractObject>().ItemName = "DOOR";
                Panel.SetActive(false);
                Debug.Log("Its true");

            }
            else
            {
                Debug.Log("Its False");
                gameObject.GetComponent<AudioSource>().PlayOneShot(wrong);
            }
        }
       
    }

}
