// Stand-in for the ad SDK's interstitial ads: no ad service is reached; a request is only printed.
using System;

public static class HZInterstitialAd
{
	public static void show(string tag)
	{
		Console.WriteLine("HZInterstitialAd: interstitial requested" + (tag == string.Empty ? "" : " (" + tag + ")"));
	}
}
