// Stand-in for the ad SDK's banner: no ad network, the banner is a blank placeholder. Loading
// succeeds at once; showing and hiding print one line each, for what the player would see.
using System;

namespace GoogleMobileAds.Api
{
	public class BannerView {
		public event EventHandler<EventArgs> AdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
		public event EventHandler<EventArgs> AdOpened;
		public event EventHandler<EventArgs> AdClosing;
		public event EventHandler<EventArgs> AdClosed;
		public event EventHandler<EventArgs> AdLeftApplication;

		public BannerView (string adUnitId, AdSize adSize, AdPosition position) {
		}

		public void LoadAd (AdRequest request) {
			if (AdLoaded != null)
				AdLoaded (this, EventArgs.Empty);
		}

		public void Show () {
			Console.WriteLine ("banner shown");
		}

		public void Hide () {
			Console.WriteLine ("banner hidden");
		}
	}
}
