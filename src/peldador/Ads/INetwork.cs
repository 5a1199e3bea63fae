namespace peldador.Ads
{
    /// <summary>
    /// An ad network that must be started once before any other call.
    /// </summary>
    public interface INetwork
    {
        void Initialize();
    }
}
