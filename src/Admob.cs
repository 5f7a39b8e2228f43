using GoogleMobileAds.Api;

public class Admob {
	public static InterstitialAd interstitial;
	// Google's published test ad unit for interstitials.
	public const string admobIdS = "ca-app-pub-3940256099942544/1033173712";
}
