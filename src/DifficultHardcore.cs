/// <summary>
/// Hardcore difficulty: uses the hard coin-drop chance, with the same fall speed and life count as
/// the base.
/// </summary>
public class DifficultHardcore : Game {

    public override float CoinDropPercentage() {
        return Constantes.CHANCE_DROP_COIN_HARD;
    }

    public override float VelCoinDropStep() {
        return Constantes.ItemVars.SPEED_FALL_MAX;
    }

    public override int MaxLifes() {
        return Constantes.DEFAULT_AMOUNT_OF_LIVES_NORMAL;
    }

}
