/*
 * Initializes the Appodeal ad SDK when the scene starts and makes this component reachable through
 * a static accessor. Each Show method writes a debug line, logs an analytics event under ADString
 * with its own action, and then asks Appodeal to show that ad type.
 */
using UnityEngine;

public class AppodealAutoStart : MonoBehaviour {

    [SerializeField]
    private string appKey;
    [SerializeField]
    private bool autostart;

    public const string ADString = "ADShowed";
    public const string ADBanner = "BannerShowed";
    public const string ADNonSkip = "NonSkipVideoShowed";
    public const string ADInterstitial = "InterstitialShowed";
    public const string ADCustom = "ADCustomShowed";
    
    private float currentTimer;
    [SerializeField]
    private float turn_Time = 15f;

    private static AppodealAutoStart _instance;

    void Start ()
    {
	    if(appKey == null)
        {
            throw new System.Exception();
        }

        // The type flags are ORed into one mask, so a single initialize call covers video,
        // interstitial, banner and non-skippable video.
        AppodealAds.Unity.Api.Appodeal.initialize(appKey, AppodealAds.Unity.Api.Appodeal.VIDEO | AppodealAds.Unity.Api.Appodeal.INTERSTITIAL | AppodealAds.Unity.Api.Appodeal.BANNER | AppodealAds.Unity.Api.Appodeal.NON_SKIPPABLE_VIDEO);

        // The instance is published only after initialize has run. If several of these components
        // exist, the last one whose Start runs becomes the instance.
        _instance = this;

	}

    void Update ()
    {
	}

    public void ShowVideo()
    {
        Debug.Log("VIDEO SHOWED!");
        // Video shows are reported with the ADCustom action, not a video-specific one.
        GoogleAnalytics.instance.LogEvent(ADString, ADCustom);
        AppodealAds.Unity.Api.Appodeal.show(AppodealAds.Unity.Api.Appodeal.VIDEO);
    }

    private void ShowNonSkipVideo()
    {
        Debug.Log("Nonskip SHOWED!");
        GoogleAnalytics.instance.LogEvent(ADString, ADNonSkip);
        AppodealAds.Unity.Api.Appodeal.show(AppodealAds.Unity.Api.Appodeal.NON_SKIPPABLE_VIDEO);
    }

    public void ShowInterstitial()
    {
        Debug.Log("Interstit SHOWED!");
        GoogleAnalytics.instance.LogEvent(ADString, ADInterstitial);
        AppodealAds.Unity.Api.Appodeal.show(AppodealAds.Unity.Api.Appodeal.INTERSTITIAL);
    }

    public void ShowBanner()
    {
        Debug.Log("Banner SHOWED!");
        GoogleAnalytics.instance.LogEvent(ADString, ADBanner);
        AppodealAds.Unity.Api.Appodeal.show(AppodealAds.Unity.Api.Appodeal.BANNER);
    }

    public void HideBanner()
    {
        AppodealAds.Unity.Api.Appodeal.hide(AppodealAds.Unity.Api.Appodeal.BANNER);
    }
    

    /// <summary>
    /// Returns null until some instance's Start has run.
    /// </summary>
    public static AppodealAutoStart GetInstance()
    {
        return _instance;
    }

}
