/*
 * Forwards the three overridden values to the wrapped game, so each subclass changes one value and
 * wrappers can stack. For example, an extra-heart wrapper around a lucky one reports both bonuses.
 */
using System;

public abstract class ItemWrapper : Game
{
    protected Game game
    {
        get;
        private set;
    }

    public ItemWrapper(Game gm)
    {
        if (gm == null)
            throw new ArgumentNullException("gm");

        game = gm;
    }

    public override float CoinDropPercentage()
    {
        return game.CoinDropPercentage();
    }

    public override float VelCoinDropStep()
    {
        return game.VelCoinDropStep();
    }

    public override int MaxLifes()
    {
        return game.MaxLifes();
    }
}
