/*
 * Wraps a Game so MaxLifes reports the wrapped value plus a fixed extra.
 */
using UnityEngine;

public class ItemExtraHeart : ItemWrapper
{
    public ItemExtraHeart(Game gm) : base(gm)
    {}
    
    public override int MaxLifes()
    {
        return game.MaxLifes() + Constantes.EXTRA_AMOUNT_OF_LIVES;
    }
}
