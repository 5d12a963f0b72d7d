// Stand-ins for the Unity Ads SDK (UnityEngine.Advertisements) and the Chartboost SDK, ad
// services: they show nothing and print what would be shown. A Unity Ads show hands its result to
// the resultCallback: the video is taken as watched to the end.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static void Show(string placementId, ShowOptions showOptions = null)
		{
			Console.WriteLine("Unity Ads: showing " + placementId);
			if (showOptions != null && showOptions.resultCallback != null)
				showOptions.resultCallback(ShowResult.Finished);
		}
	}
}

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation();

		public override string ToString()
		{
			return "Default";
		}
	}

	public static class Chartboost
	{
		public static void showInterstitial(CBLocation location)
		{
			Console.WriteLine("Chartboost: showing an interstitial at " + location);
		}
	}
}
