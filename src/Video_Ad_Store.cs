/*
 * Starts Unity Ads and checks once a second for a rewarded video to be ready, then sets
 * IsVideoReady, which the blinking button reads. After a full viewing it adds 150 to the Store
 * money, saves it under the same money key GameManager uses, and shows a confirmation panel.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Video_Ad_Store : MonoBehaviour
{

    string gameId = "YOUR_UNITY_ADS_GAME_ID";
    public GameObject panel_reward_ok;

    public bool IsVideoReady;

    bool enableTestMode = false;

    private void initUnityAds()
    {
        Debug.Log("Initializing Unity Ads.");
        // Initializes only on platforms that support ads and only once.
        if (Advertisement.isSupported && !Advertisement.isInitialized)
        {
            Advertisement.Initialize(gameId, enableTestMode);
            Debug.Log("Doing it now! with id: " + gameId);
        }
    }

    void Start()
    {
        initUnityAds();
        // The first check waits two seconds; Check_Now then polls every second until an ad is
        // ready and stops.
        Invoke("Check_Now", 2.0F);
        panel_reward_ok.SetActive(false);
    }

    void Check_Now()
    {
        if(Check_If_Ready())
        {
            print("Ad is ready");
            IsVideoReady = true;
        }
        else
        {
            print("Ad Not Ready");
            IsVideoReady = false;
            Invoke("Check_Now", 1.0F);
        }
    }

    bool Check_If_Ready()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public void Show_Ad_For_Money()
    {
        print("Show Ad Called");
        if(Advertisement.IsReady("rewardedVideo"))
        {
            ShowOptions options = new ShowOptions();
            options.resultCallback = Give_Free_Money;
            Advertisement.Show("rewardedVideo", options);
        }
        else
        {
            print("video Not ready");
            Invoke("Check_Now", 1.0F);
        }
        // Cleared in both branches so the ad button hides until a later check finds a new ad.
        IsVideoReady = false;
    }

    void Give_Free_Money(ShowResult result)
    {
        // Restarts polling whatever the result, so a skipped or failed ad still lets the button
        // come back.
        Invoke("Check_Now", 1.0F);
        switch (result)
        {
            case ShowResult.Finished:
                {
                    // Money is added only when the video was watched to the end.
                    Camera.main.GetComponent<Store>().Money += 150;
                    PlayerPrefs.SetInt("Current_Money", Camera.main.GetComponent<Store>().Money);
                    PlayerPrefs.Save();
                    panel_reward_ok.SetActive(true);
                    break;
                }
            case ShowResult.Skipped:
                {
                    break;
                }
            case ShowResult.Failed:
                {
                    break;
                }
        }
    }
    
    public void On_Reward_OK()
    {
        panel_reward_ok.SetActive(false);
    }
}
