namespace peldador.Admob
{
    /// <summary>
    /// Where the banner goes on the screen; AdmobController passes it on to the plugin.
    /// </summary>
    public enum AdMobAdPositionType
    {
        TopCenter
    }
}
