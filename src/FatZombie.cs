/// <summary>
/// Declared with no members.
/// </summary>
public class FatZombie {
}
