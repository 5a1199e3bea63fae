using UnityEngine;
using Xunit;

/// <summary>
/// Ads (job 14): the banner from the start, off on the screens with RemoveBannerBehaviour and back
/// after them; the interstitial on the way to game over; none of either after a purchase.
/// </summary>
public class AdsTests : PlayTest
{
	public AdsTests()
	{
		HZInterstitialAd.Close(); // the plug-ins are static: what an earlier test left is taken down
		AdMobAndroid.destroyBanner();
	}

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
	public void Interstitial_IsShownOnTheWayToGameOver_NotToTheMatch()
	{
		StartWith(s => s.SetFirstTimePlayed(0));
		int shown = HZInterstitialAd.ShownCount;
		Assert.True(HZInterstitialAd.IsCached);
		Do("tap ButtonPlay");
		Assert.Equal(shown, HZInterstitialAd.ShownCount);
		LoseMatch();
		Assert.Equal(shown + 1, HZInterstitialAd.ShownCount);
		Assert.True(HZInterstitialAd.IsShowing);
		HZInterstitialAd.Close();
		Assert.True(HZInterstitialAd.IsCached, "the next one is cached");
	}

	[Fact]
	public void NoAdsAfterAPurchase_NorOnTheNextStart()
	{
		StartWith(s => s.SetFirstTimePlayed(0));
		Do("tap ButtonStore");
		Do("tap ButtonCoinPacks");
		Unibiller.AnswerPaidForTests = true;
		Do("tap ButtonCoinPack2");
		Do("tap ButtonOk");
		Do("tap ButtonOk");
		Do("tap ButtonBack");
		Do("tap ButtonBack");
		Assert.Equal("CameraMainMenu", Top);
		Assert.False(AdMobAndroid.IsBannerShown);

		Engine.Reset();
		Start();
		Assert.False(AdMobAndroid.IsBannerShown);
		int shown = HZInterstitialAd.ShownCount;
		Do("tap ButtonPlay");
		LoseMatch();
		Assert.Equal(shown, HZInterstitialAd.ShownCount);
	}
}
