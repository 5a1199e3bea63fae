/// <summary>
/// Edition switch: true builds the Bounty Hunter edition (names, icons, product and store ids),
/// false the plain Zombie Slayer edition. Read once into Constantes.BOUNTY.
/// </summary>
public static class BountyController
{
	public const bool BOUNTY = false;
}
