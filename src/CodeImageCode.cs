/*
 * Swaps between two image objects: both start hidden, opening shows bari and hides chooti, and
 * closing shows chooti and hides bari.
 */
using UnityEngine;
using UnityEngine.UI;

public class CodeImageCode : MonoBehaviour
{
    public GameObject chooti;
    public GameObject bari;

    // Start is called before the first frame update
    void Start()
    {
        chooti.SetActive(false);
        bari.SetActive(false);
    }


    public void OpenKroBariImage()
    {
        chooti.SetActive(false);
        bari.SetActive(true);
    }
    public void CloseKroBariImage()
    {
        chooti.SetActive(true);
        bari.SetActive(false);
    }
}
