/*
 * Drives a coin that rises and decelerates, then awards coins at the top of its rise.
 * InitializeVars must run before the coin moves. It records the start height, sets the starting
 * speed from coinBehaviour, and picks a coin type and sprite from the stored coin-type state, the
 * current score and a random roll. In Update the Subindo state pays out 1 to 4 coins by type,
 * shows the amount text, updates the coin missions and returns the coin to the pool. The Mudando
 * state slows until it reaches the game's drop speed and then switches to Descendo.
 */
using UnityEngine;

public class Coin : Item {
	private GameObject textMessage;
	private GameObject backgroundBalls;
	public Enums.CoinBehaviour coinBehaviour = Enums.CoinBehaviour.A;
	private Enums.CoinType coinType;
	private float posYStart;

	void Start() {
		this.InitializeVars();
	}

	public void InitializeVars() {
		this.posYStart = this.transform.position.y;
		this.coinType = Enums.CoinType.Normal;

		// The sprite is reset to the plain coin first, so a reused coin does not keep the colour
		// from its previous use.
		this.GetComponent<tk2dSprite> ().spriteId = this.GetComponent<tk2dSprite> ().GetSpriteIdByName ("Coin");

		// If coinBehaviour is neither A nor B, SpeedActual keeps whatever value it already had.
		if (this.coinBehaviour == Enums.CoinBehaviour.A) {
			this.SpeedActual = Constantes.ItemVars.SPEED_A;
		} else if (this.coinBehaviour == Enums.CoinBehaviour.B) {
			this.SpeedActual = Constantes.ItemVars.SPEED_B;
		}

		// Below this score every coin stays Normal, whatever the stored state is.
		if (SceneProperties.Instance.amountOfPoints >= Constantes.POINTS_APPEAR_ORANGE_COIN) {
			switch (StorageManager.Instance.GetCoinTypeState()) {
			case Enums.CoinTypeState.Coin: {
				this.coinType = Enums.CoinType.Normal;
				break;
			}
			case Enums.CoinTypeState.Moeda_10por: {
				// Random.Range with ints returns 0 to 99, so "<= 10" succeeds on 11 of 100 values,
				// about an 11% chance.
				if (Random.Range(0, 100) <= 10) {
					this.coinType = Enums.CoinType.OrangeCoinDuplicate;
					this.GetComponent<tk2dSprite> ().spriteId = this.GetComponent<tk2dSprite> ().GetSpriteIdByName ("CoinOrange");
				}
				break;
			}
			case Enums.CoinTypeState.Moeda_10por_Vermelha_5por: {
				if (Random.Range(0, 100) <= 10) {
					// If the roll succeeds but the score is under the red threshold, the coin
					// falls back to orange.
					if (SceneProperties.Instance.amountOfPoints >= Constantes.POINTS_APPEAR_RED_COIN) {
						this.coinType = Enums.CoinType.RedCoinTriplicate;
						this.GetComponent<tk2dSprite> ().spriteId = this.GetComponent<tk2dSprite> ().GetSpriteIdByName ("CoinRed");
					} else {
						this.coinType = Enums.CoinType.OrangeCoinDuplicate;
						this.GetComponent<tk2dSprite> ().spriteId = this.GetComponent<tk2dSprite> ().GetSpriteIdByName ("CoinOrange");
					}
				}
				break;
			}
			case Enums.CoinTypeState.Moeda_10por_Vermelha_10por_Roxa_5por: {
				if (Random.Range(0, 100) <= 10) {
					// The highest threshold is checked first, so a score past the purple threshold
					// always gets purple on a successful roll.
					if (SceneProperties.Instance.amountOfPoints >= Constantes.POINTS_APPEAR_PURPLE_COIN) {
						this.coinType = Enums.CoinType.PurpleCoinQuadruplicate;
						this.GetComponent<tk2dSprite> ().spriteId = this.GetComponent<tk2dSprite> ().GetSpriteIdByName ("CoinPurple");
					} else if (SceneProperties.Instance.amountOfPoints >= Constantes.POINTS_APPEAR_RED_COIN) {
						this.coinType = Enums.CoinType.RedCoinTriplicate;
						this.GetComponent<tk2dSprite> ().spriteId = this.GetComponent<tk2dSprite> ().GetSpriteIdByName ("CoinRed");
					} else {
						this.coinType = Enums.CoinType.OrangeCoinDuplicate;
						this.GetComponent<tk2dSprite> ().spriteId = this.GetComponent<tk2dSprite> ().GetSpriteIdByName ("CoinOrange");
					}
				}
				break;
			}
			case Enums.CoinTypeState.Moeda_10por_Vermelha_20por_Roxa_5por: {
				// "<= 20" matches 21 of the 100 possible values.
				if (Random.Range(0, 100) <= 20) {
					if (SceneProperties.Instance.amountOfPoints >= Constantes.POINTS_APPEAR_PURPLE_COIN) {
						this.coinType = Enums.CoinType.PurpleCoinQuadruplicate;
						this.GetComponent<tk2dSprite> ().spriteId = this.GetComponent<tk2dSprite> ().GetSpriteIdByName ("CoinPurple");
					} else if (SceneProperties.Instance.amountOfPoints >= Constantes.POINTS_APPEAR_RED_COIN) {
						this.coinType = Enums.CoinType.RedCoinTriplicate;
						this.GetComponent<tk2dSprite> ().spriteId = this.GetComponent<tk2dSprite> ().GetSpriteIdByName ("CoinRed");
					} else {
						this.coinType = Enums.CoinType.OrangeCoinDuplicate;
						this.GetComponent<tk2dSprite> ().spriteId = this.GetComponent<tk2dSprite> ().GetSpriteIdByName ("CoinOrange");
					}
				}
				break;
			}
			case Enums.CoinTypeState.Moeda_10por_Vermelha_30por_Roxa_5por: {
				// "<= 30" matches 31 of the 100 possible values.
				if (Random.Range(0, 100) <= 30) {
					if (SceneProperties.Instance.amountOfPoints >= Constantes.POINTS_APPEAR_PURPLE_COIN) {
						this.coinType = Enums.CoinType.PurpleCoinQuadruplicate;
						this.GetComponent<tk2dSprite> ().spriteId = this.GetComponent<tk2dSprite> ().GetSpriteIdByName ("CoinPurple");
					} else if (SceneProperties.Instance.amountOfPoints >= Constantes.POINTS_APPEAR_RED_COIN) {
						this.coinType = Enums.CoinType.RedCoinTriplicate;
						this.GetComponent<tk2dSprite> ().spriteId = this.GetComponent<tk2dSprite> ().GetSpriteIdByName ("CoinRed");
					} else {
						this.coinType = Enums.CoinType.OrangeCoinDuplicate;
						this.GetComponent<tk2dSprite> ().spriteId = this.GetComponent<tk2dSprite> ().GetSpriteIdByName ("CoinOrange");
					}
				}
				break;
			}
			default: {
				// Any state not listed here throws. By this point the speed and plain sprite have
				// already been set.
				throw new System.Exception("!!! ERRO !!! Coin - Tipo de moeda errado");
			}
			}
		}
	}

	public override void Update() 
	{
		if (this.state == Enums.ItemStateType.Subindo)
        {
			// Travel per frame is deltaTime times the current speed times 1.5.
			float dist = (Time.deltaTime * this.SpeedActual) * 1.5f;
	        transform.Translate(Vector3.up * dist);

			// The step is added once per frame and not scaled by deltaTime, so the speed reaches
			// zero only if STEP_DEC_NORMAL is negative.
			this.SpeedActual = this.SpeedActual + Constantes.ItemVars.STEP_DEC_NORMAL;
			
	        // The coin is collected at the top of its rise, when the upward speed has run out.
	        if (SpeedActual <= 0)
	        {
				SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Coin);

				SceneProperties SCENE = SceneProperties.Instance;
				// The amount added and the label shown both follow the type chosen in
				// InitializeVars; for example, a red coin adds 3 and shows "3$".
				switch (this.coinType) {
				case Enums.CoinType.Normal: {
					SCENE.CoinChanger(1);
					SCENE.coinText.text = "$";
					break;
				}
				case Enums.CoinType.OrangeCoinDuplicate: {
					SCENE.CoinChanger(2);
					SCENE.coinText.text = "2$";
					break;
				}
				case Enums.CoinType.RedCoinTriplicate: {
					SCENE.CoinChanger(3);
					SCENE.coinText.text = "3$";
					break;
				}
				case Enums.CoinType.PurpleCoinQuadruplicate: {
					SCENE.CoinChanger(4);
					SCENE.coinText.text = "4$";
					break;
				}
				default: {
					throw new System.Exception("!!! ERRO !!! Coin - Tipo de moeda errada");
				}
				}
				SCENE.coinText.Commit();
				// The label is placed 0.1 above the coin and 0.2 lower in z.
				SCENE.coinGameObject.transform.position = new Vector3(this.transform.position.x, this.transform.position.y + .1f, this.transform.position.z + -.2f);
    			SCENE.WaitCoinTextDisappear();

				MissionManager MISSION = MissionManager.Instance;
				// All five coin missions are updated on every collection; how each one counts is
				// decided by MissionManager.
				MISSION.UpdateMission(Enums.Missions.Get150Coins);
				MISSION.UpdateMission(Enums.Missions.Get2000Coins);
				MISSION.UpdateMission(Enums.Missions.Get20Coins);
				MISSION.UpdateMission(Enums.Missions.Get3000Coins);
				MISSION.UpdateMission(Enums.Missions.Get500Coins);

				Util.SendItemToPool(this.gameObject);
            }
        } else if (this.state == Enums.ItemStateType.Mudando){
        	float dist = (Time.deltaTime * this.SpeedActual) * 1.5f;
	        transform.Translate(Vector3.up * dist);

			this.SpeedActual = this.SpeedActual + Constantes.ItemVars.STEP_DEC_NORMAL;
	        // Once the slowing speed drops to the game's drop step, the coin switches to Descendo,
	        // which this Update leaves unmoved.
	        if (SpeedActual <= SceneProperties.Instance.game.VelCoinDropStep()) {
	        	this.state = Enums.ItemStateType.Descendo;
	        }

        } else if (this.state == Enums.ItemStateType.Descendo) {

        }

        if (this.transform.position.y < this.posYStart - .3f) {
        }
	}

	protected override void Toque() 
	{
	}
}
