/*
 * Manages a bottom smart banner and an interstitial through the Google Mobile Ads plugin. Start
 * loads the banner but hides it, and the loaded handler hides it again, so it appears only through
 * Show_BannerAd. Each time an interstitial closes, it is destroyed and a new one is built and
 * loaded, so Show_InterAd usually has one ready.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdScript : MonoBehaviour {

    private BannerView bannerAd;
    private InterstitialAd interAd;
    private AdRequest bannerRequest, interRequest;

    string bannerStr = "ca-app-pub-0000000000000000/0000000000";
    string interStr = "ca-app-pub-0000000000000000/0000000001";

    void Start()
    {
	bannerAd = new BannerView(bannerStr, AdSize.SmartBanner, AdPosition.Bottom);
	
	bannerRequest = new AdRequest.Builder().Build();

	bannerAd.AdLoaded += HandleAdLoaded;
	bannerAd.LoadAd(bannerRequest);
	bannerAd.Hide();

	LoadInterAd();
    }

    void Update()
    {

    }
    
    void HandleAdLoaded(object sender, System.EventArgs args)
    {
		bannerAd.Hide();
		
    }
    void HandleLevelAdLoaded(object sender, System.EventArgs args)
    {
    }

	void LoadInterAd() {
		interAd = new InterstitialAd (interStr);
		interRequest = new AdRequest.Builder().Build();
		interAd.AdClosing += HandleAdClosing;
		
		interAd.LoadAd(interRequest);
	}
	
	void HandleAdClosing(object sender, System.EventArgs args) {
		// The closed ad is destroyed before LoadInterAd overwrites the field with a new instance
		// and request.
		interAd.Destroy();
		LoadInterAd();
	}

    public void Show_BannerAd()
    {
		bannerAd.Show();
    }

    public void Hide_BannerAd()
	{
		bannerAd.Hide();
    }

	public void Show_LevelBannerAd() {
	}

	public void Hide_LevelBannerAd() {
	}
	
	public void Show_InterAd() {
		// Does nothing while the current interstitial has not finished loading.
		if(interAd.IsLoaded() == true) {
			interAd.Show();
		}
	}
}
