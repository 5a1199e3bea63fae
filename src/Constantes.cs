/*
 * Holds the game's tuning values as constants and static fields, grouped by nested classes for
 * depth order, powers, item motion, promotions, store prices, coin packs, the review prompt,
 * layers and default ranking points. Members declared const are copied into calling code when that
 * code compiles. Plain static fields are read at run time, and any code can reassign them. A few
 * strings are chosen from BOUNTY when the type initializes, so their values depend on
 * BountyController at the moment this class is first used.
 */
using UnityEngine;

public class Constantes
{
	/// <summary>
	/// Because it is const, any test of it is a compile-time constant.
	/// </summary>
	public const bool HALLOWEEN = false;
    /// <summary>
    /// Static readonly rather than const, because it is copied from BountyController at type
    /// initialization; it is declared before the fields that test it, and static initializers run
    /// in textual order.
    /// </summary>
    public static readonly bool BOUNTY = BountyController.BOUNTY;

	// Tutorial
	public const int AMOUNT_ATOMIC_GIVEN_IN_TUTORIAL = 3;
	public const int AMOUNT_CANNON_GIVEN_IN_TUTORIAL = 3;
	public const int DEFAULT_FRAME_RATE = 60;
	public const int COINS_FACE_INCENTIVIZE = 1000;

	// Waves
	public const int WAVE_DISABLE_CAT_MOUSE = 3;
	public const int WAVE_DISABLE_SWORD = 5;
	public const int WAVE_DISABLE_MISSILE = 7;
	public const int WAVE_DISABLE_MISSILE_GUIDED = 9;
	public const int WAVE_DISABLE_ZIGZAG = 11;
	public const int WAVE_DISABLE_TRAP_CAT = 13;
	public const int WAVE_DISABLE_CAT_DISGUISED = 15;
	public const int WAVE_DISABLE_DYNAMITE = 6;

	public const float TIME_ON_FIRE = 15f;
	public const float TIME_COOLDOWN_ATOMIC = 0.12f;
	public const float TIME_COOLDOWN_CANNON = 0.12f;
	public const float ALPHA_CANNON_ACTIVE = 1f;
	public const float ALPHA_CANNON_DESACTIVE = 0.5f;
	public const float ALPHA_ATOMIC_ACTIVE = 1f;
	public const float ALPHA_ATOMIC_DESACTIVE = 0.5f;

	public const float POS_Y_TO_AIM = 1.5f;
	public const float POS_Y_LIBERA_SLOT = -0.65f;
	public const float POS_Y_LIMIT_UP = 2.3f;
	public const float POS_Y_LIMIT_DOWN = -2f;

	// Speeds
	public const float SPEED_CAT = 0.5f;
	public const float SPEED_MOUSE = 0.5f;
	public const float SPEED_MISSILE = 0.5f;
	public const float SPEED_MISSILE_GUIDED = 1f;
	public const float SPEED_TRAP_CAT = 0.5f;
	public const float SPEED_CLOUD = 0.25f;
	public const float SPEED_MAX_FALL = 3f;
	public const float SPEED_ZIGZAG = 0.5f;

	public const float POS_CHECK_ENABLED = 0.2f;
	public const float POS_CHECK_DISABLED = 1.5f;

	public const int POINTS_APPEAR_ORANGE_COIN = 30000;
	public const int POINTS_APPEAR_RED_COIN = 60000;
	public const int POINTS_APPEAR_PURPLE_COIN = 125000;

	public const int NUMBER_OF_TICKS = 5;
	public const float DELAY_TO_INCREMENT_POINTS = 0.05f;
	public const float CHANCE_WITH_1_HEART = 4f;
	public const float CHANCE_WITH_2_HEART = 2f;
	public const float RADIUS_COLISION = 0.7f;

	/// <summary>
	/// All eight values are 3 but kept separate, so each type can be tuned on its own.
	/// </summary>
	public const int CONDITION_CAT = 3;
	public const int CONDITION_MOUSE = 3;
	public const int CONDITION_MISSILE = 3;
	public const int CONDITION_MISSILE_GUIDED = 3;
	public const int CONDITION_TRAP_CAT = 3;
	public const int CONDITION_CAT_DISGUISED = 3;
	public const int CONDITION_ZIGZAG = 3;
	public const int CONDITION_SWORD = 3;

	public const int LEVEL_MINIMUM_PANDORA = 2;

	/// <summary>
	/// Each LevelTutorial value is exactly 3 less than its matching WAVE_DISABLE value: cat/mouse 0
	/// vs 3, sword 2 vs 5, dynamite 3 vs 6, and so on through cat disguised 12 vs 15.
	/// </summary>
	public const int LevelTutorialCatMouse = 0;
	public const int LevelTutorialSword = 2;
	public const int LevelTutorialMissile = 4;
	public const int LevelTutorialMissileGuided = 6;
	public const int LevelTutorialZigzag = 8;
	public const int LevelTutorialTrapCat = 10;
	public const int LevelTutorialCatDisguised = 12;
	public const int LevelTutorialDynamite = 3;
	public const int LevelTutorialCannon = 5;

	// Pandora
	public const float PANDORA_POS_X_RANGE = 0.7f;
	public const float PANDORA_POS_Y = -3f;

	/// <summary>
	/// Unlike BANNER_AD_UNIT_ID, this is not readonly, so it can be reassigned at run time.
	/// </summary>
	public static string FLURRY_KEY = BOUNTY? "YOUR_FLURRY_KEY_BOUNTY" : "YOUR_FLURRY_KEY";

	// Admob
	public static readonly string BANNER_AD_UNIT_ID = Constantes.BOUNTY? "YOUR_ADMOB_BANNER_AD_UNIT_ID_BOUNTY" : "YOUR_ADMOB_BANNER_AD_UNIT_ID";

	/// <summary>
	/// Eleven ascending thresholds; the last one jumps from 1500 to 25000.
	/// </summary>
	public static readonly int[] AMOUNT_COMBO_ON_FIRE = new int[] {25, 50, 100, 200, 300, 400, 600, 800, 1000, 1500, 25000};

	//Cor dos scores normais
	public static Color COLOR_SCORE_ENABLED = new Color(0.2157f, 0.3176f, 0.5569f);
	public static Color COLOR_SCORE_DISABLED =  new Color(0.4824f, 0.4824f, 0.4824f); 
	/// <summary>
	/// Dividing by 255 maps 0–255 channel values into Unity's 0–1 range; here every channel is 1,
	/// giving white.
	/// </summary>
	public static Color COLOR_ON = new Color(255.0f/255.0f, 255.0f/255.0f, 255.0f/255.0f);
	public static Color COLOR_OFF = new Color(0.5529f, 0.5529f, 0.5529f);
	public static float SIZE_ON = 0.5f;
	public static float SIZE_OFF = 0.25f;

	/// <summary>
	/// Ten values in descending order, from 200000 down to 250.
	/// </summary>
	public static readonly int[] SCORE_POINTS = new int[] {200000, 100000, 50000, 25000, 10000, 5000, 2500, 1000, 500, 250};

	public static Color COLOR_ITEM_UPGRADED = new Color(0, 1f, 0);
	public static Color COLOR_ITEM_NORMAL = new Color(0.1686f, 0.2196f, 0.2431f);

	/// <summary>
	/// Survival times rise by 5 per level, from 15 to 30.
	/// </summary>
	public static int TIME_SURVIVAL_LEVEL_1 = 15;
	public static int TIME_SURVIVAL_LEVEL_2 = 20;
	public static int TIME_SURVIVAL_LEVEL_3 = 25;
	public static int TIME_SURVIVAL_LEVEL_4 = 30;

	/// <summary>
	/// Readonly stops the field from being reassigned, and because Vector3 is a struct, its
	/// components can't be changed through the field either.
	/// </summary>
	public static readonly Vector3 BOX_SIZE_CAT = new Vector3 (0.56f, 0.85f, 0.2f);
	public static readonly Vector3 BOX_CENTER_CAT = new Vector3 (0f, -0.07f, -0.0005f);
    public static readonly Vector3 BOX_SIZE_MISSILE = new Vector3 (0.4f,0.7f, 0.2f);
	public static readonly Vector3 BOX_CENTER_MISSILE = new Vector3 (0,-0.07f,-0.0005f);
    public static readonly Vector3 BOX_SIZE_MISSILE_GUIDED = new Vector3 (0.4f,0.7f, 0.2f);
    public static readonly Vector3 BOX_CENTER_MISSILE_GUIDED = new Vector3 (0,-0.07f,-0.0005f);
	public static readonly Vector3 BOX_SIZE_COIN = new Vector3 (0.4f, 0.4f, 0.2f); // tamanho da moeda
	public static readonly Vector3 BOX_SIZE_LIFE = new Vector3 (0.4f, 0.35f, 0.2f);
    public static readonly Vector3 BOX_CENTER_ZIGZAG = new Vector3(0f, -0.04f, -0.0005f);
    public static readonly Vector3 BOX_SIZE_ZIGZAG = new Vector3(0.7f, 0.76f, 0.2f);

	// Normal Mode
	public static int CHANCE_DROP_COIN_NORMAL = 20;
	// MORE_COINS
	public static int CHANCE_DROP_COIN_MORE = 20;

	// Hard Mode
	public static int CHANCE_DROP_COIN_HARD = 20;

	/// <summary>
	/// Static but not readonly, so these wave counts can change at run time.
	/// </summary>
	public static int NUMBER_OF_WAVES_NORMAL_MODE = 18;
	public static int NUMBER_OF_WAVES_HARD_MODE = 6;
	public static int INITIAL_WAVE_HARD_MODE = 0;

	public static float ITEM_BLINK_TIME = 0.4f;
	public static float ITEM_LIFE_TIME = 3f;
	public static float EXPLOSION_LIFE_TIME = 1f;
	public static float EXPLOSION_NORMAL_LIFE_TIME = 0.2f;
	public static float TIME_WAITING_SHOOT = 2.0f;
	public static float TIME_DIRT = 5f;
	public static int NUMBER_OF_PANDORA_POWERS = 3;

	// Constante que indica o fim da onda do veiculo
	public static float LIMIT_Y_UP = 2.3f;
	/// <summary>
	/// These limits are separate from POS_Y_LIMIT_UP (2.3) and POS_Y_LIMIT_DOWN (-2) above;
	/// changing one of a pair leaves the other unchanged.
	/// </summary>
	public static float LIMIT_Y_DOWN = -2.5f;
	public static float LIMIT_Y_DOWN_ATOMIC = 0.8f;
	public static float POS_Y_TO_DESTROY_CLOUD = -0.2f;
	public static float POS_Y_TO_ACTIVATE_COLLIDER = -1.4f;
	public static float POS_TO_CHANGE_ANIM = -2.5f;
	public static float POS_TO_SPAWN_WARNING = -5f;
	public static float POS_Y_WARNING_SIGNAL = -0.9f;
	/// <summary>
	/// Depth offsets for ordering. Most lie between -0.7 and 0, while Z_TextComboMiss at -5.3 and
	/// Z_Pandora at 4.6 sit far outside that band.
	/// </summary>
	public class OrderByZAxis{
		public const float Z_Missile = -0.1f;
		public const float Z_Explosion = -0.2f;
		public const float Z_Explosion_Missile = -0.1f;
		public const float Z_Onomatopoiea_Boom = -0.1f;
		public const float Z_TextCombo = -0.3f;
		public const float Z_TextComboMiss = -5.3f;
		public const float Z_Onomatopoiea_Aargh = -0.2f;
		public const float Z_Splash = -0.6f;
		// PANDORA
		public const float Z_Explosion_Pandora = -0.05f;
		public const float Z_Pandora = 4.6f;
		// WARNING SIGNAL
		public const float Z_Warning_Signal = -0.7f;
		// coin
		public const float Z_Coin = -0.6f;
		// life
		public const float Z_Life = -0.6f;
	}
	
	

	public static int WAVE_DURATION_TIME = 10;
	public static int CHANCE_TO_APPEAR_PANDORAS_BOX = 33;
    public static float WAIT_TO_SHOW_BUTTON = 5f;

	public static Color COLOR_BACKGROUND_RED = new Color(1f, 0, 0);

	/// <summary>
	/// Dividing by 255 converts 0–255 channel values into the 0–1 range Color expects.
	/// </summary>
	public static Color COLOR_BACKGROUND_HALLOWEEN = new Color(123.0f/255.0f, 90.0f/255.0f, 167.0f/255.0f);
	public static Color COLOR_BACKGROUND_NORMAL = new Color(1f, 1f, 1f);

	public static Color COLOR_BACKGROUND_DARK = new Color(0.45f, 0.42f, 0.69f);

	public static Color COLOR_CLOUD_NORMAL_FRONT = new Color(1f, 0.78f, 0.64f);
	public static Color COLOR_CLOUD_NORMAL_BACK = new Color(1f, 0.86f, 0.89f);
	public static Color COLOR_CLOUD_DARK_1 = new Color(0.65f, 1f, 0.63f);
	public static Color COLOR_CLOUD_DARK_2 = new Color(0.38f, 0.66f, 0.46f);
	
	public static int BLINK_TIMES = 3;
	public static float TIME_TO_DESTROY_CLOUD = 3f;
	
	public static int ANIM_ID_CLOUD_EXPLODE = 0;
	/// <summary>
	/// Not readonly, so any code can move this shared position.
	/// </summary>
	public static Vector3 POSITION_IN_POOL = new Vector3(0, 0, -100);
	
	public static float TIME_TO_INSTANTIATE_COIN = 0.2f;
	
	// tempoo para destruir a mensagem do power na tela
	public static float TIME_TO_DESTROY_POWER_TEXT = 4f;
	
	// quantidade de moedas que o veiculo spawna com o poder dourado
	public static int AMOUNT_OF_COINS_GOLDEN_CAT = 3;

	public static int DEFAULT_AMOUNT_OF_LIVES_NORMAL = 3;
	public static int EXTRA_AMOUNT_OF_LIVES = 1;
	
	public static float TIME_WAIT_SECOND_CHANCE = 5f;
	
	public class Power{
		public static float GOLDEN_CAT_TIME = 10;
		public static float SUPER_MOUSE_TIME = 10;
		public static float CAT_FRENZY_TIME = 10;
	}

	// comportamento do item
	public class ItemVars{
		public static float SPEED_FALL_MAX = -0.5f;
		public static float STEP_FALL_MAX_SLOW_COINS = 1.4f;
		public static float SPEED_INITIAL = 1f;
		public static float SPEED_A = 1f; // influencia no calculo do numero que multiplica o speed inicial do veiculo
		public static float SPEED_B = 1f;// influencia no calculo do numero que multiplica o speed inicial do veiculo
		public static float STEP_DEC_NORMAL = -0.08f;
	}

	/// <summary>
	/// Sixteen distinct values, 1 to 16; CheckStorePromotion shows a description only for a level
	/// in exactly this range.
	/// </summary>
	public class LevelPromotion{
		public const int LUCKY_CHARM_1 = 1;
		public const int DYNAMITES_1 = 2;
		public const int DOUBLE_COINS_1 = 3;
		public const int SECOND_CHANCE_1 = 4;
		public const int EXTRA_HEART = 5;
		public const int SURVIVAL_MODE = 6;
		public const int COIN_VALUE = 7;
		public const int ZOMBIE_FRENZY = 8;
		public const int POWER_HUMAN = 9;
		public const int GOLDEN_ZOMBIE = 10;
		public const int SWORD = 11;
		public const int CANNON = 12;
		public const int DOUBLE_COINS_2 = 13;
		public const int LUCKY_CHARM_2 = 14;
		public const int SECOND_CHANCE_2 = 15;
		public const int DYNAMITES_2 = 16;
			
	}

	/// <summary>
	/// Whole-number percentages that rise by 10.
	/// </summary>
	public class CoinPercentage{
		public const int FIRST_LEVEL = 10;
		public const int SECOND_LEVEL = 20;
		public const int THIRD_LEVEL = 30;
	}// percentual
	
	/*
	 * INCIO DAS CONSTANTES DA LOJA
	 */

	// preco para comprar cada item na loja, menos coin
	public class StorePrices{
		public static int PRICE_BETTER_LUCK = 100;
		public static int PRICE_HARDCORE = 5000;
		public static int PRICE_EXTRA_HEART = 2000;
		public static int PRICE_SECOND_CHANCE = 1000;
		/// <summary>
		/// Each tiered price array holds five ascending prices followed by -1, six entries in all.
		/// </summary>
		public static readonly int[] PRICE_COIN_VALUE =  new int[] {100, 200, 400, 750, 1000, -1};
		public static int PRICE_SURVIVAL_MODE = 2000;
		public static readonly int[] PRICE_POWER_GOLDEN_CAT = new int[] {50, 100, 200, 350, 500, -1};
		public static readonly int[] PRICE_POWER_SUPER_MOUSE = new int[] {50, 100, 200, 350, 500, -1};
		public static readonly int[] PRICE_POWER_CAT_FRENZY = new int[] {50, 100, 200, 350, 500, -1};
		public static int PRICE_DOUBLE_COIN = 150;
		public static int PRICE_ATOMIC = 25;
		public static int PRICE_SWORD = 5;
		public static int PRICE_BOMB = 5;
		public static int PRICE_CANNON = 5;

		public static int POINTS_TO_HARDCORE = 500000;
	}

	// quantidade de moedas que o usuario recebe ao comprar o coin pack
	public class CoinGivenInCoinPack{
		/// <summary>
		/// Pack 2 gives 2.5 times pack 1, pack 3 doubles pack 2, and pack 4 is 2.5 times pack 3.
		/// </summary>
		public static int COINS_IN_COINPACK1 = 5000;
		public static int COINS_IN_COINPACK2 = 12500;
		public static int COINS_IN_COINPACK3 = 25000;
		public static int COINS_IN_COINPACK4 = 62500;
	}
	
	public class ReviewPopup
	{
		// % de chances para que o popup apareca a cada vez q a pessoa morre
		public static float PERCENTAGE = 100f;
		/// <summary>
		/// Format string with a single {0} placeholder.
		/// </summary>
		public static string URL_RATE = "itms-apps://itunes.apple.com/app/id{0}";

		/// <summary>
		/// Reading Constantes.BOUNTY here triggers the outer class's initialization if needed, so
		/// BOUNTY is set before this choice is made.
		/// </summary>
		public static string GAME_ID = Constantes.BOUNTY? "YOUR_APP_STORE_ID_BOUNTY" : "YOUR_APP_STORE_ID";

		/// <summary>
		/// Copies the string reference once, when ReviewPopup is first initialized.
		/// </summary>
		public static string REVIEW_TEXT = Strings.ASK_REVIEW_TEXT;

		public static int PLAYS_TO_ASK_REVIEW = 1;
	}

	/// zordem nos objetos
	public class LayerNumbers
	{
		public static int GUI = 8;
	}

	public class RankingDefaultPoints{
		/// <summary>
		/// The defaults step down by 40, from 240 to 40.
		/// </summary>
		public static int POSITION_1 = 240;
		public static int POSITION_2 = 200;
		public static int POSITION_3 = 160;
		public static int POSITION_4 = 120;
		public static int POSITION_5 = 80;
		public static int POSITION_6 = 40;
	}
}
