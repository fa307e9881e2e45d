// Stand-in for the ad SDK's interstitial: no ad network, the ad is a blank placeholder. It is
// loaded once LoadAd has been called; showing it prints one line.
using System;

namespace GoogleMobileAds.Api
{
	public class InterstitialAd {
		public event EventHandler<EventArgs> AdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
		public event EventHandler<EventArgs> AdOpened;
		public event EventHandler<EventArgs> AdClosing;
		public event EventHandler<EventArgs> AdClosed;
		public event EventHandler<EventArgs> AdLeftApplication;
		bool loaded;

		public InterstitialAd (string adUnitId) {
		}

		public void LoadAd (AdRequest request) {
			loaded = true;
			if (AdLoaded != null)
				AdLoaded (this, EventArgs.Empty);
		}

		public bool IsLoaded () {
			return loaded;
		}

		public void Show () {
			Console.WriteLine ("interstitial shown");
		}
	}
}
