/*
 * Wraps a Game, adding a fixed step to its coin drop velocity step.
 */
using UnityEngine;

public class ItemSlowCoins : ItemWrapper
{
    public ItemSlowCoins(Game gm) : base(gm)
    {}
    
    public override float VelCoinDropStep()
    {
        return game.VelCoinDropStep() + Constantes.ItemVars.STEP_FALL_MAX_SLOW_COINS;
    }
}
