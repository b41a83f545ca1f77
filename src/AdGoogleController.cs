/*
 * Shows AdMob ads from a scene object. Each time a scene finishes loading, it creates a top smart
 * banner and an interstitial from the same request. LateUpdate then shows the interstitial on the
 * first frame it reports loaded, using the show flag as a guard. ShowAd and HideAd toggle the
 * current banner, and OnDestroy destroys it.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdGoogleController : MonoBehaviour {

    private const string googleAdsKey = "ca-app-pub-0000000000000000/0000000000";
    private const string testDeviceId = "TEST_DEVICE_ID";

    private static AdGoogleController _Instance;
    public bool show = false;

	public AdRequest oAdRequest;

	public InterstitialAd interstitial;
	public BannerView bannerView;

    /// <summary>
    /// Looks up a controller in the scene on first access and caches it, returning null while none
    /// exists.
    /// </summary>
    public static AdGoogleController Instance
    {
        get
        {
            if (_Instance == null)
            {
                _Instance = (AdGoogleController)GameObject.FindObjectOfType(typeof(AdGoogleController));
            }

            return _Instance;
        }
    }

	void Start () {
	}

	void Update() {
       
	}

    void Awake()
    {
        
    }

    public void ShowAd()
    {
        if (bannerView != null)
            bannerView.Show();
    }

    public void HideAd()
    {
        if (bannerView != null)
            bannerView.Hide();
    }

    void OnDestroy()
    {
        DebugHelper.Log("OnDestroy");

        if (bannerView != null)
            bannerView.Destroy();
    }

    /// <summary>
    /// Builds and requests a fresh top banner and an interstitial each time a scene finishes loading.
    /// </summary>
    void OnLevelWasLoaded()
    {
        Debug.Log(">>> OnLevelWasLoaded");
        DebugHelper.Log("AdMob Banner");
        bannerView = new BannerView(googleAdsKey, AdSize.SmartBanner, AdPosition.Top);
		// One request, tagged with the test device id, is reused for both the banner and the
		// interstitial loads.
		AdRequest request = new AdRequest.Builder().AddTestDevice(testDeviceId).Build();
		// Load the banner with the request.
		bannerView.LoadAd(request);
		// LateUpdate shows the interstitial once it reports loaded.
		interstitial = new InterstitialAd(googleAdsKey);
		interstitial.LoadAd(request);
    }

    void LateUpdate()
    {        
        if (!show && interstitial != null && interstitial.IsLoaded())
        {
            DebugHelper.Log("LateUpdate IsLoaded");
            // Set before Show so that later frames skip this block even while the interstitial
            // stays loaded.
            show = true;
            DebugHelper.Log(interstitial.IsLoaded());
            interstitial.Show();        
            DebugHelper.Log("LateUpdate IsLoaded END");
        }
    }
}
