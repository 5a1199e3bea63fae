/// <summary>
/// One achievement tracked by TrackingSystem. The tracking is switched off, so it carries no data.
/// </summary>
public class Achievement
{
}
