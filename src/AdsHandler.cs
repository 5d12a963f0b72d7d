using UnityEngine;
using UnityEngine.Advertisements;
using ChartboostSDK;

/// <summary>
/// Plain class, created lazily on first Instance access, as GameManager is. Shows Chartboost
/// interstitials and Unity Ads videos.
/// </summary>
public class AdsHandler  {

	private static AdsHandler instance  = null;

	public delegate void Callback<T>(T value);

	private AdsHandler()
	{
	}
	 public static AdsHandler Instance
	{
		get
		{
			if(instance == null)
			{
				instance = new AdsHandler(); 
			}
			return instance;
		}
	}

	public void ShowIntestitial()
	{
		Chartboost.showInterstitial(CBLocation.Default);
	}

	public void ShowChartbost()
	{
		Chartboost.showInterstitial(CBLocation.Default);
	}

	public void ShowUnityAd()
	{
		Advertisement.Show("video");
	}

	/// <summary>
	/// Shows a rewarded video and hands cb true when it was watched to the end.
	/// </summary>
	public static void PlayUnityVideoAd(Callback<bool> cb)
	{
		ShowOptions options = new ShowOptions();
		options.resultCallback = (result) => {
			cb(result == ShowResult.Finished);
		};
		Advertisement.Show("rewardedVideo", options);
	}
}
