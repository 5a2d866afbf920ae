// Replacement of the Google Mobile Ads package: a stand-in ad network that shows any requested ad at once and reports a rewarded video as watched to the end.
using System;

namespace GoogleMobileAds.Api
{
	public static class MobileAds
	{
		public static void Initialize(string appId) { }
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class Reward : EventArgs
	{
		public string Type;
		public double Amount;
	}

	public class RewardBasedVideoAd
	{
		static RewardBasedVideoAd instance;
		public static RewardBasedVideoAd Instance { get { if (instance == null) instance = new RewardBasedVideoAd(); return instance; } }

		bool loaded;
		public event EventHandler<Reward> OnAdRewarded;

		public void LoadAd(AdRequest request, string adUnitId)
		{
			loaded = true;
		}

		public bool IsLoaded() { return loaded; }

		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			Console.WriteLine("[Ads] rewarded video shown to the end");
			if (OnAdRewarded != null) OnAdRewarded(this, new Reward { Type = "coins", Amount = 1 });
		}
	}

	public class InterstitialAd
	{
		bool loaded;

		public InterstitialAd(string adUnitId) { }

		public void LoadAd(AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded() { return loaded; }

		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			Console.WriteLine("[Ads] interstitial shown");
		}

		public void Destroy() { loaded = false; }
	}
}
