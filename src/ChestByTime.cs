/*
 * Runs a countdown chest whose unlock moment survives restarts because it is stored in PlayerPrefs
 * under UnlockChestTime as a DateTime binary value. On first run, Awake sets that moment to now
 * plus timeInHours. A coroutine then checks the clock every second and updates the countdown
 * texts. Once the moment has passed, it shows the unlocked object and stops itself. GetReward pays
 * out and starts the next countdown.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using System.Collections;

public class ChestByTime : MonoBehaviour
{
    [SerializeField] private int rewardCash;
    [SerializeField] private double timeInHours;

    [SerializeField] private GameObject lockedObject;
    [SerializeField] private GameObject unlockedObject;

    [SerializeField] private Text cashDisplayerText;
    [SerializeField] private Text hours;
    [SerializeField] private Text min;
    [SerializeField] private Text sec;
    [SerializeField] private Text chestInfo;
    int time;

    [SerializeField] private bool clearPrefs;
    DateTime currentDate;
    DateTime targetDate;
    private void Awake()
    {
        if(Application.isEditor && clearPrefs)
        {
            // Deletes every PlayerPrefs key, not only the chest's, and only when running in the
            // editor.
            PlayerPrefs.DeleteAll();
            Debug.Log("prefs reset playerPRefs");
        }
        if (!PlayerPrefs.HasKey("UnlockChestTime"))
        {
            DateTime current = System.DateTime.Now;
            current = current.AddHours(timeInHours);

            PlayerPrefs.SetString("UnlockChestTime",current.ToBinary().ToString());
            
            Debug.Log(current.ToString());

        }
        long time = Convert.ToInt64(PlayerPrefs.GetString("UnlockChestTime"));
        targetDate = DateTime.FromBinary(time);
       



        lockedObject.SetActive(true);
        unlockedObject.SetActive(false);
        StartCoroutine(Timer());


    }

    public void GetReward()
    {
        Constants.Coins += rewardCash;
        DateTime current = System.DateTime.Now;
        // The next unlock is counted from the moment of claiming, not from the previous target.
        current = current.AddHours(timeInHours);

        PlayerPrefs.SetString("UnlockChestTime", current.ToBinary().ToString());
        targetDate = current;
        lockedObject.SetActive(true);
        unlockedObject.SetActive(false);
        StartCoroutine(Timer());


    }
    void CompairTime()
    {
        currentDate = System.DateTime.Now;
        if (targetDate < currentDate)
        {
            lockedObject.SetActive(false);
            unlockedObject.SetActive(true);
            chestInfo.text = "Get " + rewardCash.ToString() + " cash in Now.";
            // Stops the Timer loop; GetReward is what starts it again.
            StopAllCoroutines();
            return;
        }
       
        System.TimeSpan difference = targetDate.Subtract(currentDate);

        hours.text = difference.Hours.ToString();
        min.text = difference.Minutes.ToString();
        sec.text = difference.Seconds.ToString();
        
        // Fields are not zero-padded, so 1 h 5 min 3 s left reads as 1 : 5 : 3.
        string time = difference.Hours.ToString() + " : " + difference.Minutes.ToString() + " : " + difference.Seconds.ToString();

        chestInfo.text = "Get " + rewardCash.ToString() + " cash in "+ time + " .";




    }
    IEnumerator Timer()
    {
        while(true)
        {
            CompairTime();
            yield return new WaitForSeconds(1f);
        }
    }
}
