/*
 * Wraps a Game, raising its coin drop percentage by a fixed bonus.
 */
using UnityEngine;

public class ItemMoreLucky : ItemWrapper
{
    public ItemMoreLucky(Game gm) : base(gm)
    {}

    public override float CoinDropPercentage()
    {
        return game.CoinDropPercentage() + Constantes.CHANCE_DROP_COIN_MORE;
    }
}
