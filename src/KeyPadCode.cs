/*
 * Each keypad button appends its own digit to a code string. All buttons share that string through
 * a static field, and it is mirrored into the GameManager's keypad text.
 */
using UnityEngine;

public class KeyPadCode : MonoBehaviour
{
    public char KeyPadNumber;
    public GameManager gameManagerObj;
    public static string prevCode;
    public GameObject CodePanel;

    public AudioClip num;
    // Start is called before the first frame update
    void Start()
    {
        prevCode = string.Empty;
    }

    public void EnterNumber()
    {
        // Entry stops at six characters. Further presses add nothing and play no sound.
        if (prevCode.Length < 6)
        {
            prevCode += KeyPadNumber;
            gameManagerObj.KeypadCode.text = prevCode;
            gameObject.GetComponent<AudioSource>().PlayOneShot(num);
        }
    }
    public void ClearSting()
    {
        prevCode = string.Empty;
        gameManagerObj.KeypadCode.text = prevCode;
    }

    public void ExitCodePanel()
    {
        CodePanel.SetActive(false);
    }
}
