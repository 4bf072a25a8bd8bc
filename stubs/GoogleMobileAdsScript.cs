// Stand-in for the ad service: no ad is shown.
public static class GoogleMobileAdsScript
{
	public static bool bannerShown;

	public static int interstitialsShown;

	public static void ShowBanner()
	{
		bannerShown = true;
	}

	public static void HideBanner()
	{
		bannerShown = false;
	}

	public static void CreateBanner()
	{
		bannerShown = false;
	}

	public static void RequestInterstitial()
	{
	}

	public static void ShowInterstitial()
	{
		interstitialsShown++;
	}
}
