/// <summary>
/// Base difficulty: the normal coin-drop chance, the maximum fall speed and the normal life count,
/// which subclasses may override.
/// </summary>
public abstract class Game {

    public virtual float CoinDropPercentage() {
        return Constantes.CHANCE_DROP_COIN_NORMAL;
    }

	public virtual float VelCoinDropStep() {
		return Constantes.ItemVars.SPEED_FALL_MAX;
	}
	
	public virtual int MaxLifes() {
		return Constantes.DEFAULT_AMOUNT_OF_LIVES_NORMAL;
	}
}
