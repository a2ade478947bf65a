// Stand-in for Google's mobile ads plug-in (GoogleMobileAds.Api): no ad network. LoadAd loads at
// once and raises AdLoaded; a banner keeps shown or hidden; an interstitial counts its shows and,
// as nobody is there to close it, raises AdClosing straight after.
using System;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top, Bottom }

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class BannerView
	{
		public static BannerView last;
		public string adUnitId;
		public bool bLoaded, bShown = true;
		public event EventHandler<EventArgs> AdLoaded;

		public BannerView(string adUnitId, AdSize size, AdPosition position)
		{
			this.adUnitId = adUnitId;
			last = this;
		}

		public void LoadAd(AdRequest request)
		{
			bLoaded = true;
			AdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public void Show() { bShown = true; }
		public void Hide() { bShown = false; }
	}

	public class InterstitialAd
	{
		public static InterstitialAd last;
		public static int iShown;
		bool bLoaded;
		public event EventHandler<EventArgs> AdClosing;

		public InterstitialAd(string adUnitId) { last = this; }

		public void LoadAd(AdRequest request) { bLoaded = true; }
		public bool IsLoaded() => bLoaded;
		public void Destroy() { bLoaded = false; }

		public void Show()
		{
			bLoaded = false;
			iShown++;
			AdClosing?.Invoke(this, EventArgs.Empty);
		}
	}
}
