using UnityEngine;
using Xunit;

/// <summary>
/// Ads: the banner from the start, off on the screens with RemoveBannerBehaviour and back after
/// them; the interstitial on the way to each game over, closed by the back key; none of either
/// after a purchase.
/// </summary>
public class AdsTests : PlayTest
{
	[Fact]
	public void Banner_IsShownFromTheStart_AndHiddenOnTheStoreScreensOnly()
	{
		Start();
		Assert.True(AdMobAndroid.IsBannerShown);
		Do("tap ButtonStore");
		Assert.False(AdMobAndroid.IsBannerShown);
		Do("tap ButtonCoinPacks");
		Assert.False(AdMobAndroid.IsBannerShown);
		Do("tap ButtonBack");
		Assert.False(AdMobAndroid.IsBannerShown);
		Do("tap ButtonBack");
		Assert.True(AdMobAndroid.IsBannerShown);
		Do("tap ButtonMissions");
		Assert.True(AdMobAndroid.IsBannerShown);
	}

	[Fact]
	public void Interstitial_IsShownOnTheWayToEachGameOver_NotToTheMatch_AndTheBackKeyClosesIt()
	{
		StartWith(s => s.SetFirstTimePlayed(0));
		Assert.True(HZInterstitialAd.IsCached);
		Do("tap ButtonPlay");
		Assert.False(HZInterstitialAd.IsShowing);
		LoseMatch();
		Assert.True(HZInterstitialAd.IsShowing);
		Do("back");
		Assert.False(HZInterstitialAd.IsShowing);
		Assert.Equal("GameOver", Top);
		Do("tap ButtonPlayAgain");
		LoseMatch();
		Assert.True(HZInterstitialAd.IsShowing, "the next game over shows another");
	}

	[Fact]
	public void NoAdsOnTheStartAfterAPurchase()
	{
		// A purchase in an earlier run switched the ads off, as every purchase does.
		StartWith(s => { s.SetFirstTimePlayed(0); AdsActivationManager.DisableAds(); });
		Assert.False(AdMobAndroid.IsBannerShown);
		Do("tap ButtonPlay");
		LoseMatch();
		Assert.False(HZInterstitialAd.IsShowing);
	}
}
