// Stand-in for the AdMob plug-in's banner position type (peldador.Admob.AdMobAdPositionType), passed straight to AdMobAndroid; see README.
namespace peldador.Admob
{
	public enum AdMobAdPositionType
	{
		TopCenter
	}
}
