namespace peldador.Admob
{
    /// <summary>
    /// The banner sizes the game asks for; AdmobController maps each to the plugin's ad type.
    /// </summary>
    public enum AdMobBannerKind
    {
        Phone320x50,
        SmartBannerLandscape,
        SmartBannerPortrait,
        Tablet468x60,
        Tablet728x90
    }
}
