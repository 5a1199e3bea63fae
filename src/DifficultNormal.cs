/// <summary>
/// Normal difficulty: normal coin-drop chance, maximum fall speed as the drop step, and the normal
/// default life count.
/// </summary>
public class DifficultNormal : Game {

    public override float CoinDropPercentage() {
         return Constantes.CHANCE_DROP_COIN_NORMAL;
    }

    public override float VelCoinDropStep() {
        return Constantes.ItemVars.SPEED_FALL_MAX;
    }

    public override int MaxLifes() {
        return Constantes.DEFAULT_AMOUNT_OF_LIVES_NORMAL;
    }

  }
