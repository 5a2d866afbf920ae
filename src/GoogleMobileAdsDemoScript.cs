using System;
using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Shows the reward videos and interstitials; a watched video grants what the open offer asks for.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    /// <summary>
    /// Set by a watched car-repair video; the first Car_Health to see it repairs and clears it.
    /// </summary>
    public static bool CarRepaired;
    private RewardBasedVideoAd rewardBasedVideo;
    private InterstitialAd interstitial;
    private static GoogleMobileAdsDemoScript instance;

    public static GoogleMobileAdsDemoScript Instance
    {
        get
        {
            return instance;
        }
    }

    void Awake()
    {
        if (instance != null && instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        else
        {
            instance = this;
        }
    }

    // The video object outlives the scene, so the handler is removed when this object goes.
    void OnEnable()
    {
        rewardBasedVideo = RewardBasedVideoAd.Instance;
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
    }

    void OnDisable()
    {
        rewardBasedVideo.OnAdRewarded -= HandleRewardBasedVideoRewarded;
    }

    void Start()
    {
        MobileAds.Initialize("App_Id");
        RequestRewardBasedVideo();
        RequestInterstitial();
    }

    void RequestRewardBasedVideo()
    {
        rewardBasedVideo.LoadAd(new AdRequest.Builder().Build(), "Reward_Video");
    }

    void RequestInterstitial()
    {
        if (interstitial != null)
        {
            interstitial.Destroy();
        }
        interstitial = new InterstitialAd("Interstitial");
        interstitial.LoadAd(new AdRequest.Builder().Build());
    }

    public void Show_R()
    {
        if (rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
        }
        RequestRewardBasedVideo();
    }

    public void Show_I()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        RequestInterstitial();
    }

    /// <summary>
    /// The free gun and the money flags come first, then the open offer panel: 1 stamina, 2
    /// health, 3 car repair, 4 mission time; the panel number goes to Video_View_Completed.
    /// </summary>
    void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        int no = 0;
        if (Ads_Display.Free_Gun == -1)
        {
            SelectedGun.Instance.FreePurchase();
            Ads_Display.Free_Gun = 0;
            no = 6;
        }
        else if (Ads_Display.Inc_Extra_Money == -1)
        {
            Mission_Stuff.Instance.SetMoney(1000);
            Ads_Display.Inc_Extra_Money = 0;
            no = 5;
        }
        else if (Ads_Display.Instance.Stamina_Gain.activeSelf)
        {
            Player_Stamina.Instance.Stamina_Slider.value = 100;
            no = 1;
        }
        else if (Ads_Display.Instance.Health_Gain.activeSelf)
        {
            Player_HealthManager.Instance.SetExtraHlthImmediat();
            Player_HealthManager.Instance.Player_HlthSlider.value = Player_HealthManager.Instance.Player_CurrentHealth();
            no = 2;
        }
        else if (Ads_Display.Instance.CarHealth_Gain.activeSelf)
        {
            CarRepaired = true;
            no = 3;
        }
        else if (Ads_Display.Instance.Time_Gain.activeSelf)
        {
            Mission_Stuff.Instance.time += 60;
            no = 4;
        }
        Ads_Display.Instance.Video_View_Completed(no);
    }
}
