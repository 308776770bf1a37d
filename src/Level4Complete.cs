/*
 * When the player enters this trigger on saved level 3 or 4, shows the level-complete panel and
 * reports completion to AddsManager. On level 3 it also saves 4 as ulevel, which levelUnlocking
 * reads to unlock menu entries. On level 4 it hides the complete button.
 */
using UnityEngine;

public class Level4Complete : MonoBehaviour
{
    public GameObject LevelCompletePanel;

    public GameObject LevelCompleteBtn;
    bool reachedEnd;
    bool canReportComplete;




    // Start is called before the first frame update
    void Start()
    {
        reachedEnd = false;
        canReportComplete = true;
    }

    private void OnTriggerEnter(Collider other)
    {
        // Any other saved level makes entering this trigger do nothing.
        if(PlayerPrefs.GetInt("level")==3)
        {
            if (other.gameObject.tag == "Player")
            {
                PlayerPrefs.SetInt("ulevel", 4);
                reachedEnd = true;


                // reachedEnd was just set, so only canReportComplete gates this: GameComplete
                // runs at most once per Start, while the panel shows on every entry.
                if (reachedEnd && canReportComplete)
                {
                    reachedEnd = false;
                    canReportComplete = false;

                    // If no AddsManager instance exists the report is skipped, but
                    // canReportComplete is already false, so a later entry will not report either.
                    if (AddsManager.Instance)
                    {
                        AddsManager.Instance.GameComplete();
                    }
                }
                LevelCompletePanel.SetActive(true);
            }
        }else if (PlayerPrefs.GetInt("level") == 4)
        {
            if (other.gameObject.tag == "Player")
            {
                // Hiding the button stops it from being used on this level.
                LevelCompleteBtn.SetActive(false);
                reachedEnd = true;


                if (reachedEnd && canReportComplete)
                {
                    reachedEnd = false;
                    canReportComplete = false;

                    if (AddsManager.Instance)
                    {
                        AddsManager.Instance.GameComplete();
                    }
                }
                LevelCompletePanel.SetActive(true);
            }
        }
       
    }
}
