// Stand-in for the Heyzap ad service: no network; each call prints what it would show or hide.
namespace Heyzap
{
	public static class HZIncentivizedAd
	{
		static bool fetched;
		public static void Fetch () { fetched = true; }
		public static bool IsAvailable () { return fetched; }
		public static void Show ()
		{
			System.Console.WriteLine (fetched ? "Heyzap: rewarded ad shown" : "Heyzap: no rewarded ad ready");
			fetched = false;
		}
	}

	public static class HZInterstitialAd
	{
		public static void Show () { System.Console.WriteLine ("Heyzap: interstitial ad shown"); }
	}

	public static class HZBannerAd
	{
		public static void Hide () { System.Console.WriteLine ("Heyzap: banner hidden"); }
	}
}
