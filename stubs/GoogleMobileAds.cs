// Stand-in for the Google Mobile Ads plug-in, an ad service that is not rebuilt here: a banner
// shows nothing and keeps whether it was loaded and destroyed.
namespace GoogleMobileAds.Api {
	public class AdSize {
		public static readonly AdSize Banner = new AdSize ();
	}
	public class AdRequest {
		public class Builder {
			public AdRequest Build () {
				return new AdRequest ();
			}
		}
	}
	public class BannerView {
		public bool loaded;
		public bool destroyed;

		public BannerView (string adUnitId, AdSize adSize, AdPosition position) { }
		public void LoadAd (AdRequest request) {
			loaded = true;
		}
		public void Destroy () {
			destroyed = true;
		}
	}
}
