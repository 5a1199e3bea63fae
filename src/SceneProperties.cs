/*
 * Runs the in-game HUD and match state of one play session as a scene-wide singleton: lives,
 * points, combo streak, coins, the timed power-ups, the on-fire combo mode, and the survival and
 * second-chance rescues. Start builds the difficulty object for the selected game type and wraps
 * it with any stored consumable items, and MaxLifes of the result sizes the heart row. Other
 * objects report hits, misses, coins and lost lives through AddAmountOfPoints, OnStreakChanger,
 * CoinChanger and ChangeLife, which update the counters and flags kept here. Timed effects run as
 * coroutines on this component and restore music, cloud speed and sprites when they end. Losing
 * the last life leads to the survival bomb, a second chance, or GameOver, which reports the match
 * and moves to the game-over scene after four seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class SceneProperties : MonoBehaviour {

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so it is non-null only while this scene's component
    /// exists; other scripts reach the match state through it.
    /// </summary>
    public static SceneProperties Instance
    {
        get;
        private set;
    }

    /// <summary>
    /// Set once by GameOver and checked there, so the end-of-match reporting and scene change run
    /// only once even if ChangeLife keeps reporting losses.
    /// </summary>
    public bool IsGameOvering
    {
        get;
        set;
    }

    /// <summary>
    /// Pausing sets Time.timeScale to 0, which also holds every WaitForSeconds coroutine here
    /// (power timers, on-fire, blinking, game-over delay) because those wait in scaled time;
    /// unpausing always sets 1, not any earlier scale.
    /// </summary>
    public bool IsPaused
    {
        get { return isPaused; }
        set
        {
            isPaused = value;
            if (value)
                Time.timeScale = 0f;
            else
                Time.timeScale = 1f;
        }
    }
    private bool isPaused;

    /// <summary>
    /// All three power setters keep the same rule: while the power is already active the new value
    /// is only stored, so a second activation neither restarts the timer nor repeats the effects,
    /// and the false set by the end coroutine just clears the flag. Only a false-to-true change
    /// spawns the TextPower banner, applies the effect and starts the timer coroutine.
    /// </summary>
    public bool IsPowerCatFrenzyActive
    {
        get { return this.isPowerCatFrenzyActive; }
        set 
        {
            if (this.isPowerCatFrenzyActive)
            {
                this.isPowerCatFrenzyActive = value;
                return;
            }
            else
            {
                this.isPowerCatFrenzyActive = value;
            }
            if (value)
            {
                UnityEngine.Object.Instantiate(this.TextPower);
                // Every Veiculo in the scene is destroyed through its own DestroyByPowerFrenzyCat
                // when the frenzy begins; WaitToFinishCatFrenzy ends the power later.
                Veiculo[] vehicles = (Veiculo[]) GameObject.FindSceneObjectsOfType(typeof(Veiculo));
                foreach (Veiculo vehiclesScript in vehicles)
                {
                    vehiclesScript.DestroyByPowerFrenzyCat();
                }
                StartCoroutine(WaitToFinishCatFrenzy());
            }

        }
    }
    private bool isPowerCatFrenzyActive;

    public bool IsPowerSuperMouseActive
    {
        get { return this.isPowerSuperMouseActive; }
        set
        {
            if (this.isPowerSuperMouseActive)
            {
                this.isPowerSuperMouseActive = value;
                return;
            }
            else
            {
                this.isPowerSuperMouseActive = value;
            }
            if (value)
            {
                UnityEngine.Object.Instantiate(this.TextPower);
                Rato[] vehicles = (Rato[])GameObject.FindSceneObjectsOfType(typeof(Rato));
                foreach (Rato vehiclesScript in vehicles)
                {
                    // PlayAnim(true) here is matched by PlayAnim(false) in WaitToFinishSuperMouse
                    // when the power times out.
                    vehiclesScript.PlayAnim(true);
                }
                StartCoroutine(WaitToFinishSuperMouse());
            }

        }
    }
    private bool isPowerSuperMouseActive;

    public bool IsPowerGoldenCatActive
    {
        get { return this.isPowerGoldenCatActive; }
        set 
        {
            if (this.isPowerGoldenCatActive)
            {
                this.isPowerGoldenCatActive = value;
                return;
            }
            else
            {
                this.isPowerGoldenCatActive = value;
            }
            if (value)
            {
                UnityEngine.Object.Instantiate(this.TextPower);
                Gato[] cats = (Gato[])GameObject.FindSceneObjectsOfType(typeof(Gato));
                foreach (Gato catScript in cats)
                {
                    // ChangeSprite is called on every Gato and ZigZag both here and in
                    // WaitToFinishGoldenCat, so objects present at both points get the call twice
                    // over the power's lifetime.
                    catScript.ChangeSprite();
                }
                ZigZag[] zigs = (ZigZag[])GameObject.FindSceneObjectsOfType(typeof(ZigZag));
                foreach (ZigZag zigsScript in zigs)
                {
                    zigsScript.ChangeSprite();
                }
                StartCoroutine(WaitToFinishGoldenCat());
            }
        }
    }
    private bool isPowerGoldenCatActive;

    /// <summary>
    /// If either cloud array is left empty, the background helpers refill both from the "Clouds1"
    /// and "Clouds2" tags on first use.
    /// </summary>
    public GameObject[] Clouds1;
    public GameObject[] Clouds2;
    public GameObject SunRay;
    public GameObject BackgroundOnFire;
    public GameObject TextPower;
    /// <summary>
    /// Heart icons indexed by life slot, filled in Start. amountOfLives counts the full slots, so
    /// Lives[amountOfLives - 1] is the last full heart and Lives[amountOfLives] the next one to
    /// refill.
    /// </summary>
    private GameObject[] Lives;
    public int amountOfLives;
    private tk2dTextMesh pointsText;
    public int amountOfPoints;
    public tk2dTextMesh coinText;
    public int AmountOfCoins
    {
        get { return amountOfCoins; }
        set { amountOfCoins = value; }
    }

    public GameObject coinGameObject;
    /// <summary>
    /// These two flags debounce hiding the coin text: the first records that another request came
    /// in during the current half-second wait, the second stops a second hiding coroutine from
    /// starting.
    /// </summary>
    private bool waitingCoinTextTime = false;
    private bool isInLoop = false;

    private GameObject backgroundPoints;
    private int amountOfCoins = 0;
    /// <summary>
    /// Current combo count; it is also the base of the points formula in CalculatePointsToIncrease,
    /// and it stays frozen while OnFire is true.
    /// </summary>
    public int amountOfStreak = 0;
    public int TimesPlayed;
    public Game game;
    /// <summary>
    /// startingSecondChance is true only while StartSecondChance runs, until just before the new
    /// spawn group; spentSecondChance stays true for the rest of the match, so a second-chance item
    /// is used at most once per match.
    /// </summary>
    public bool startingSecondChance = false;
    public bool spentSecondChance = false;

    private bool onFire;
    public bool OnFire
    {
        get { return this.onFire; }
        set { this.onFire = value; }
    }
    /// <summary>
    /// indexStreak points into Constantes.AMOUNT_COMBO_ON_FIRE at the next on-fire threshold,
    /// capped at its last element; minimumStreak is the last threshold reached and is the floor the
    /// streak drops back to after a miss.
    /// </summary>
    private int indexStreak = 0;
    private int minimumStreak = 0;

    public GameObject TextGameOver;
    public bool ShowAmountSlowCoins = false;
    public bool ShowAmountMoreLucky = false;
    public bool ShowAmountDoubleCoins = false;
    /// <summary>
    /// Set when the survival rescue fires; while true each hit is worth one extra point, and
    /// ActivatingSecondChance clears it so survival can fire again later in the same match.
    /// </summary>
    public bool spentSurvivalMode = false;

    public GameObject[] lifesEmpty;
    public GameObject lifeSurvivalMode;

    // Variable for Missiles killed by user - BEGIN
    public int amountMissilesKilled = 0;
    // Variable for Missiles killed by user - END

    public GameObject BackgroundZombie;

    /// <summary>
    /// Registers the scene singleton and the GameGUI layer, and clears the per-match counters; the
    /// hardcore-unlock flag is reset so that GameOver alone decides whether this match unlocked it.
    /// </summary>
    void Awake ()
    {
        Instance = this;
        MainManager.Instance.AddLayer(Enums.Layer.GameGUI);

        this.amountOfPoints = 0;

        this.amountOfStreak = 0;

        this.IsGameOvering = false;

        Util.UnlockedHardcoreModeBySkills = false;
    }

	void Start ()
    {
        // Normal and Kid both use DifficultNormal; Hardcore also swaps the in-game background
        // sprite. Any other game type stops Start with an exception.
        if (Util.gameType == Enums.GameType.Normal)
        {
            this.game = new DifficultNormal();
        }
        else if (Util.gameType == Enums.GameType.Hardcore)
        {
            this.game = new DifficultHardcore();
            tk2dSprite spriteBackground = GameObject.Find("Background-InGameCollection").GetComponent<tk2dSprite>();
            spriteBackground.spriteId = spriteBackground.GetSpriteIdByName("BackgroundZombie2");
        }
        else if (Util.gameType == Enums.GameType.Kid)
        {
            this.game = new DifficultNormal();
        }
        else
        {
            throw new Exception("!!! ERRO !!! SceneProperties - Tipo de jogo não implementado");
        }

        // Each stored consumable is used up at one per match: its count drops by one and, for slow
        // coins and better luck, the current game object is wrapped in an item object built around
        // it, so each later wrapper encloses the earlier ones. Double coins only sets its display
        // flag and updates its mission here.
        if (StorageManager.Instance.GetAmountSlowCoins() > 0)
        {
            Debug.Log("Usou um item SLOW COINS");
            StorageManager.Instance.SetAmountSlowCoins(StorageManager.Instance.GetAmountSlowCoins() - 1);
            this.game = new ItemSlowCoins(this.game);
            this.ShowAmountSlowCoins = true;
        }

        if (StorageManager.Instance.GetAmountBetterLuck() > 0)
        {
            MissionManager.Instance.UpdateMission(Enums.Missions.Use3Lucky);
            StorageManager.Instance.SetAmountBetterLuck(StorageManager.Instance.GetAmountBetterLuck() - 1);
            this.game = new ItemMoreLucky(this.game);
            this.ShowAmountMoreLucky = true;
        }
        if (StorageManager.Instance.GetAmountDoubleCoins() > 0)
        {
            MissionManager.Instance.UpdateMission(Enums.Missions.Use3Double);

            StorageManager.Instance.SetAmountDoubleCoins(StorageManager.Instance.GetAmountDoubleCoins() - 1);
            this.ShowAmountDoubleCoins = true;
        }

        // The extra heart is not consumed; while its stored state is 1, every match wraps the game
        // once more, after the other items.
        if (StorageManager.Instance.GetExtraHeartState() == 1)
        {
            this.game = new ItemExtraHeart(this.game);
        }

        // Vidas Comuns
        amountOfLives = game.MaxLifes();
        // The hearts are placed by fixed index, so MaxLifes of the wrapped game must be at least
        // 3, and at least 4 when the extra heart state is 1; every slot starts full because
        // amountOfLives equals the array length.
        Lives = new GameObject[amountOfLives];
        Lives[0] = GameObject.Find(Strings.ObjectNames.LIFE1);
        Lives[1] = GameObject.Find(Strings.ObjectNames.LIFE2);
        Lives[2] = GameObject.Find(Strings.ObjectNames.LIFE3);

        if(StorageManager.Instance.GetExtraHeartState() == 1)
        {
            Lives[3] = GameObject.Find(Strings.ObjectNames.LIFE4);
            // With the extra heart owned the fourth heart is used and the lockpick object is moved
            // back to z -100.
            GameObject.Find(Strings.ObjectNames.LOCKPICK).transform.position = new Vector3(0f, 0f, -100f);
        }

        // UI objects are looked up by name once here, and later methods use these cached
        // references.
        pointsText = GameObject.Find(Strings.ObjectNames.POINTS_TEXT).GetComponent<tk2dTextMesh>();
        backgroundPoints = GameObject.Find(Strings.ObjectNames.BACKGROUND_POINTS);

        coinGameObject = GameObject.Find(Strings.ObjectNames.COINS_TEXT);
        this.coinText = coinGameObject.GetComponent<tk2dTextMesh>();

        this.lifeSurvivalMode = GameObject.Find(Strings.ObjectNames.LIFE_SURVIVAL_MODE);
	}

    void OnDestroy ()
    {
        Instance = null;
    }

    /// <summary>
    /// Only the sign of value matters: any positive value restores at most one heart, any negative
    /// value removes at most one, and zero does nothing. A restored heart moves to depth 8 and a
    /// lost one to depth -2, which is how the row marks full and empty slots.
    /// </summary>
    public void ChangeLife(int value)
    {
        if (value > 0)
        {
            // At the maximum the call is ignored, which lets StartSecondChance call this MaxLifes
            // times to refill from zero without running past the array.
            if (amountOfLives < game.MaxLifes())
            {
                Lives[amountOfLives].transform.localPosition = new Vector3(Lives[amountOfLives].transform.localPosition.x, Lives[amountOfLives].transform.localPosition.y, 8.0f);
                amountOfLives++;
            }
        }
        else if (value < 0)
        {
            // Se o Tutorial ja foi concluido, pode ter negocio de vida, caso contrario, nao pode.
            if (!WaveManager.Instance.waitingTutorialEvent)
            {
                if (amountOfLives > 0)
                {
                    // The red blink and miss sound play only when a life remains after this loss.
                    // Example: with 2 lives the blink plays and amountOfLives becomes 1; with 1
                    // life it drops to 0 with no blink.
                    if (amountOfLives > 1)
                    {
                        StartCoroutine(BlinkBackground());
                        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.LifeMiss);
                    }
                    amountOfLives--;
                    Lives[amountOfLives].transform.localPosition = new Vector3(Lives[amountOfLives].transform.localPosition.x, Lives[amountOfLives].transform.localPosition.y, -2.0f);
                    if (amountOfLives == 0)
                    {
                        // Reaching zero picks one rescue in order: the survival bomb if owned and
                        // not yet spent, otherwise a second chance if one is stored and unused,
                        // otherwise GameOver. Survival leaves amountOfLives at 0, so the next loss
                        // goes to the outer else branch below.
                        if (StorageManager.Instance.GetSurvivalState() == 1 && !spentSurvivalMode)
                        {
                            spentSurvivalMode = true;

                            #region ATOMIC BOMB
                            Gato[] cats = (Gato[])GameObject.FindSceneObjectsOfType(typeof(Gato));
                            foreach (Gato catScript in cats)
                            {
                                // Only enemies above Constantes.LIMIT_Y_DOWN_ATOMIC and with local
                                // z below 99 are destroyed; the same filter is applied to cats,
                                // missiles and guided missiles.
                                if (catScript.transform.localPosition.y > Constantes.LIMIT_Y_DOWN_ATOMIC && catScript.transform.localPosition.z < 99.0f)
                                {
                                    catScript.Destruir(Enums.MouseDownAction.Atomic);
                                }
                            }
                            Missil[] missiles = (Missil[])GameObject.FindSceneObjectsOfType(typeof(Missil));
                            foreach (Missil missilesScript in missiles)
                            {
                                if (missilesScript.transform.localPosition.y > Constantes.LIMIT_Y_DOWN_ATOMIC && missilesScript.transform.localPosition.z < 99.0f)
                                {
                                    missilesScript.Destruir(Enums.MouseDownAction.Atomic);
                                }
                            }
                            MissileGuided[] missilesGuided = (MissileGuided[])GameObject.FindSceneObjectsOfType(typeof(MissileGuided));
                            foreach (MissileGuided missilesScript in missilesGuided)
                            {
                                if (missilesScript.transform.localPosition.y > Constantes.LIMIT_Y_DOWN_ATOMIC && missilesScript.transform.localPosition.z < 99.0f)
                                {
                                    missilesScript.Destruir(Enums.MouseDownAction.Atomic);
                                }
                            }
                            #endregion

                            // Brings the survival life icon in at this x; ActivatingSecondChance
                            // moves it back out to x 5.
                            lifeSurvivalMode.transform.localPosition = new Vector3(-0.5763557f, lifeSurvivalMode.transform.localPosition.y, lifeSurvivalMode.transform.localPosition.z);
                            ShowSurvivalModeText();

                            // Heart pickups (Vida) on screen are removed through their
                            // DestroyBySurvivalMode.
                            Vida[] heartsExtra = (Vida[])GameObject.FindSceneObjectsOfType(typeof(Vida));
                            foreach (Vida heartScript in heartsExtra)
                            {
                                heartScript.DestroyBySurvivalMode();
                            }
                        }
                        else if(StorageManager.Instance.GetAmountSecondChance() == 0 || spentSecondChance)
                        {
                            GameOver();
                        }
                        else
                        {
                            ActivatingSecondChance();
                        }
                    }
                }
                else
                {
                    // With no hearts left, which only happens after the survival rescue, a further
                    // loss ends the match or uses the second chance by the same rule as above.
                    if (StorageManager.Instance.GetAmountSecondChance() == 0 || spentSecondChance)
                    {
                        GameOver();
                    }
                    else
                    {
                        ActivatingSecondChance();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Halts vehicles, clouds and items and removes heart pickups, then banks the match coins into
    /// CurrencyManager and copies points and coins to Util for the game-over scene; the scene
    /// change itself waits in AddEndLevelLayer.
    /// </summary>
    private void GameOver()
    {
        if (!IsGameOvering)
        {
            IsGameOvering = true;

            StorageManager.Instance.SetAmountOfPlays();

            SpawnManager scriptSpawn = SpawnManager.Instance;
            // Reports the last two spawn groups of the run and the wave reached when the match was
            // lost.
            VelderixFlurryManager.Instance.FlurryEventKillerGroup(scriptSpawn.group_ultimate, scriptSpawn.group_penultimate);
            VelderixFlurryManager.Instance.FlurryEventLostAtWave(WaveManager.Instance.IncrementalLevel.ToString());

            SoundPlayer.Instance.PlaySound(Enums.SoundEffects.GameOver);

            Veiculo[] vehicles = (Veiculo[])GameObject.FindSceneObjectsOfType(typeof(Veiculo));
            foreach (Veiculo vehiclesScript in vehicles)
            {
                vehiclesScript.StopVehicle();
                vehiclesScript.StopFire();
            }

            BackgroundClouds[] clouds = (BackgroundClouds[])GameObject.FindSceneObjectsOfType(typeof(BackgroundClouds));
            foreach (BackgroundClouds cloudsScript in clouds)
            {
                cloudsScript.StopClouds();
            }

            Item[] items = (Item[])GameObject.FindSceneObjectsOfType(typeof(Item));
            foreach (Item itemScript in items)
            {
                itemScript.StopVehicle();
            }

            Vida[] heartsExtra = (Vida[])GameObject.FindSceneObjectsOfType(typeof(Vida));
            foreach (Vida heartScript in heartsExtra)
            {
                heartScript.DestroyBySurvivalMode();
            }

            CurrencyManager.Instance.AddCoins(AmountOfCoins);

            Util.Points = this.amountOfPoints;
            Util.Coins = this.AmountOfCoins;

            // Both missile-kill goals receive the same raw count of missiles killed in this match.
            TrackingSystem.Instance.TriggerEvent("MissilesKilled10", amountMissilesKilled);
            TrackingSystem.Instance.TriggerEvent("MissilesKilled20", amountMissilesKilled);

            VelderixFlurryManager.Instance.FlurryEventCoinsPerMatch(AmountOfCoins);
            VelderixFlurryManager.Instance.FlurryEventPointsPerMatch(this.amountOfPoints);

            MissionManager.Instance.CheckScore(this.amountOfPoints);

            // Hardcore is unlocked by score only while it is still locked and the match reached
            // Constantes.StorePrices.POINTS_TO_HARDCORE; Util.UnlockedHardcoreModeBySkills lets
            // the next scene know it happened in this match.
            if (StorageManager.Instance.GetHardcoreModeState() == 0 && this.amountOfPoints >= Constantes.StorePrices.POINTS_TO_HARDCORE)
            {
                Util.UnlockedHardcoreModeBySkills = true;
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.UnlockedHardcoreModeBySkill);
                StorageManager.Instance.SetHardcoreModeState(1);
            }

            StartCoroutine(AddEndLevelLayer());
        }
    }

    /// <summary>
    /// Undoes the survival rescue state before the second chance: the survival icon leaves the
    /// screen and spentSurvivalMode is cleared, which also drops the hit bonus back to one point.
    /// </summary>
    private void ActivatingSecondChance()
    {
        if (spentSurvivalMode)
        {
            lifeSurvivalMode.transform.localPosition = new Vector3(5f, lifeSurvivalMode.transform.localPosition.y, lifeSurvivalMode.transform.localPosition.z);
        }
        spentSurvivalMode = false;

        this.StartCoroutine(StartSecondChance());
    }

    /// <summary>
    /// Shows the game-over text, then changes scene after 4 seconds of scaled time, so the wait
    /// does not advance while paused.
    /// </summary>
    private IEnumerator AddEndLevelLayer()
    {
        GameObject.Instantiate(TextGameOver, new Vector3(0f, 0f, 1f), Quaternion.identity);
        yield return new WaitForSeconds(4f);
        SceneManager.Instance.GoToScene(Enums.Scene.GameOver);
    }

    // pos = position do penultimate
    public void AddAmountOfPoints(Vector3 pos)
    {
        // During the tutorial hits neither score nor change the streak. Otherwise the gain is
        // computed before OnStreakChanger updates the streak, so off fire the gain and the new
        // streak are the same number. Example: streak 4, no survival: score rises by 5, the streak
        // becomes 5, and the next hit gives 6.
        if (!WaveManager.Instance.waitingTutorialEvent)
        {
            amountOfPoints += CalculatePointsToIncrease();
            pointsText.text = amountOfPoints.ToString();
            pointsText.Commit();

            // Resized after every new score text, so the background width follows the digit count.
            this.ResizePointsBackground();

            this.OnStreakChanger(true, pos);
        }
    }

    // pos = position do penultimate
    public void OnStreakChanger(bool hit, Vector3 pos)
    {
        // A pooled streak text is taken on every call, before the tutorial check. Off fire, a hit
        // raises the streak and colors the text, and a miss resets it to minimumStreak; on fire
        // the streak is left unchanged and only the text is shown.
        GameObject textStreak = SpawnManager.Instance.InstantiateObjectFromPool(Strings.AnimationNames.TEXT_STREAK);
        ComboAnimation comboAnimationScript = textStreak.GetComponent<ComboAnimation>();

        if (!OnFire)
        {
            if (!WaveManager.Instance.waitingTutorialEvent)
            {
                if (hit)
                {
                    // Off fire CalculatePointsToIncrease returns the streak plus 1, or plus 2
                    // while spentSurvivalMode is true, so the streak climbs by that much per hit.
                    amountOfStreak = CalculatePointsToIncrease();
                    comboAnimationScript.ChangeText(amountOfStreak.ToString());
                    comboAnimationScript.PlayAnimation();

                    // Reaching the current threshold starts on-fire: the threshold becomes the new
                    // floor minimumStreak, the feedback text for this level is shown, indexStreak
                    // moves to the next threshold (staying on the last once there), and
                    // StartOnFire runs for 15 seconds.
                    if (amountOfStreak >= Constantes.AMOUNT_COMBO_ON_FIRE[this.indexStreak])
                    {
                        comboAnimationScript.ChangeColor(Enums.ColorOnStreak.Red);
                        this.minimumStreak = Constantes.AMOUNT_COMBO_ON_FIRE[this.indexStreak];
                        this.ShowFeedbackText(this.indexStreak);
                        this.indexStreak = Mathf.Min(this.indexStreak + 1, Constantes.AMOUNT_COMBO_ON_FIRE.Length - 1);
                        OnFire = true;
                        StartCoroutine(StartOnFire());
                    }
                    else if (amountOfStreak > this.minimumStreak + ((Constantes.AMOUNT_COMBO_ON_FIRE[this.indexStreak] - this.minimumStreak) / (System.Enum.GetValues(typeof(Enums.ColorOnStreak)).Length) * 4))
                    {
                        // Between the floor and the threshold the color rises in bands: the gap is
                        // divided by the number of ColorOnStreak values (integer division,
                        // truncated before the multiply) and the streak is compared with the floor
                        // plus 4, 3, 2 and 1 of those steps. Example, if the enum had 6 values
                        // with floor 0 and threshold 25: step 4, so above 16 Orange2, above 12
                        // Orange1, above 8 Yellow2, above 4 Yellow1, else White.
                        comboAnimationScript.ChangeColor(Enums.ColorOnStreak.Orange2);
                    }
                    else if (amountOfStreak > this.minimumStreak + ((Constantes.AMOUNT_COMBO_ON_FIRE[this.indexStreak] - this.minimumStreak) / (System.Enum.GetValues(typeof(Enums.ColorOnStreak)).Length) * 3))
                    {
                        comboAnimationScript.ChangeColor(Enums.ColorOnStreak.Orange1);
                    }
                    else if (amountOfStreak > this.minimumStreak + ((Constantes.AMOUNT_COMBO_ON_FIRE[this.indexStreak] - this.minimumStreak) / (System.Enum.GetValues(typeof(Enums.ColorOnStreak)).Length) * 2))
                    {
                        comboAnimationScript.ChangeColor(Enums.ColorOnStreak.Yellow2);
                    }
                    else if (amountOfStreak > this.minimumStreak + ((Constantes.AMOUNT_COMBO_ON_FIRE[this.indexStreak] - this.minimumStreak) / (System.Enum.GetValues(typeof(Enums.ColorOnStreak)).Length) * 1))
                    {
                        comboAnimationScript.ChangeColor(Enums.ColorOnStreak.Yellow1);
                    }
                    else
                    {
                        comboAnimationScript.ChangeColor(Enums.ColorOnStreak.White);
                    }

                    // The hit text sits 0.2 above the reported position and 0.3 lower in z; the
                    // miss text below uses a z offset of 5.3 instead.
                    textStreak.transform.position = new Vector3(pos.x, pos.y + 0.2f, pos.z + -0.3f);

                    // The last eight streak values before a threshold each play their own sound,
                    // Combo1 at the threshold minus 7 up to Combo8 at the threshold, with the HC
                    // set in Hardcore. If the on-fire branch above just advanced indexStreak, this
                    // compares against the next threshold. A streak past the last threshold
                    // matches no case and plays nothing.
                    if (amountOfStreak + 7 >= Constantes.AMOUNT_COMBO_ON_FIRE[this.indexStreak])
                    {
                        if (Util.gameType == Enums.GameType.Hardcore)
                        {
                            if (amountOfStreak + 7 == Constantes.AMOUNT_COMBO_ON_FIRE[this.indexStreak])
                            {
                                SoundPlayer.Instance.PlaySound(Enums.SoundEffects.ComboHC1);
                            }
                            else if (amountOfStreak + 6 == Constantes.AMOUNT_COMBO_ON_FIRE[this.indexStreak])
                            {
                                SoundPlayer.Instance.PlaySound(Enums.SoundEffects.ComboHC2);
                            }
                            else if (amountOfStreak + 5 == Constantes.AMOUNT_COMBO_ON_FIRE[this.indexStreak])
                            {
                                SoundPlayer.Instance.PlaySound(Enums.SoundEffects.ComboHC3);
                            }
                            else if (amountOfStreak + 4 == Constantes.AMOUNT_COMBO_ON_FIRE[this.indexStreak])
                            {
                                SoundPlayer.Instance.PlaySound(Enums.SoundEffects.ComboHC4);
                            }
                            else if (amountOfStreak + 3 == Constantes.AMOUNT_COMBO_ON_FIRE[this.indexStreak])
                            {
                                SoundPlayer.Instance.PlaySound(Enums.SoundEffects.ComboHC5);
                            }
                            else if (amountOfStreak + 2 == Constantes.AMOUNT_COMBO_ON_FIRE[this.indexStreak])
                            {
                                SoundPlayer.Instance.PlaySound(Enums.SoundEffects.ComboHC6);
                            }
                            else if (amountOfStreak + 1 == Constantes.AMOUNT_COMBO_ON_FIRE[this.indexStreak])
                            {
                                SoundPlayer.Instance.PlaySound(Enums.SoundEffects.ComboHC7);
                            }
                            else if (amountOfStreak == Constantes.AMOUNT_COMBO_ON_FIRE[this.indexStreak])
                            {
                                SoundPlayer.Instance.PlaySound(Enums.SoundEffects.ComboHC8);
                            }
                        }
                        else
                        {
                            if (amountOfStreak + 7 == Constantes.AMOUNT_COMBO_ON_FIRE[this.indexStreak])
                            {
                                SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Combo1);
                            }
                            else if (amountOfStreak + 6 == Constantes.AMOUNT_COMBO_ON_FIRE[this.indexStreak])
                            {
                                SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Combo2);
                            }
                            else if (amountOfStreak + 5 == Constantes.AMOUNT_COMBO_ON_FIRE[this.indexStreak])
                            {
                                SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Combo3);
                            }
                            else if (amountOfStreak + 4 == Constantes.AMOUNT_COMBO_ON_FIRE[this.indexStreak])
                            {
                                SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Combo4);
                            }
                            else if (amountOfStreak + 3 == Constantes.AMOUNT_COMBO_ON_FIRE[this.indexStreak])
                            {
                                SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Combo5);
                            }
                            else if (amountOfStreak + 2 == Constantes.AMOUNT_COMBO_ON_FIRE[this.indexStreak])
                            {
                                SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Combo6);
                            }
                            else if (amountOfStreak + 1 == Constantes.AMOUNT_COMBO_ON_FIRE[this.indexStreak])
                            {
                                SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Combo7);
                            }
                            else if (amountOfStreak == Constantes.AMOUNT_COMBO_ON_FIRE[this.indexStreak])
                            {
                                SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Combo8);
                            }
                        }
                    }
                }
                else
                {
                    // The streak reached before the miss is passed to every streak goal with the
                    // same value.
                    TrackingSystem.Instance.TriggerEvent("Streak25", amountOfStreak);
                    TrackingSystem.Instance.TriggerEvent("Streak50", amountOfStreak);
                    TrackingSystem.Instance.TriggerEvent("Streak100", amountOfStreak);
                    TrackingSystem.Instance.TriggerEvent("Streak200", amountOfStreak);
                    TrackingSystem.Instance.TriggerEvent("Streak400", amountOfStreak);
                    TrackingSystem.Instance.TriggerEvent("Streak800", amountOfStreak);

                    // A miss drops the streak to the last reached threshold rather than to zero,
                    // so on-fire levels already passed are kept.
                    amountOfStreak = this.minimumStreak;
                    comboAnimationScript.ChangeText("MISS!");
                    comboAnimationScript.PlayAnimation();
                    comboAnimationScript.ChangeColor(Enums.ColorOnStreak.White);
                    SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Miss);

                    textStreak.transform.position = new Vector3(pos.x, pos.y + 0.2f, pos.z + -5.3f);
                }
            }
        }
        else
        {
            // While on fire the streak is frozen: hits only display the tenfold points with the
            // top combo sound, and misses only show MISS! without resetting the streak or playing
            // the miss sound.
            if (hit)
            {
                comboAnimationScript.ChangeText(CalculatePointsToIncrease().ToString());
                comboAnimationScript.PlayAnimation();
                comboAnimationScript.ChangeColor(Enums.ColorOnStreak.Red);

                if (Util.gameType == Enums.GameType.Hardcore)
                {
                    SoundPlayer.Instance.PlaySound(Enums.SoundEffects.ComboHC8);
                }
                else
                {
                    SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Combo8);
                }

                textStreak.transform.position = new Vector3(pos.x, pos.y + 0.2f, pos.z + -0.3f);
            }
            else
            {
                comboAnimationScript.ChangeText("MISS!");
                comboAnimationScript.PlayAnimation();
                comboAnimationScript.ChangeColor(Enums.ColorOnStreak.White);

                textStreak.transform.position = new Vector3(pos.x, pos.y + 0.2f, pos.z + -5.3f);
            }
        }
    }

    /// <summary>
    /// Examples: streak 5 off fire gives 6, or 7 after the survival rescue; streak 5 on fire gives
    /// 50.
    /// </summary>
    public int CalculatePointsToIncrease()
    {
        if (!OnFire)
        {
            if (spentSurvivalMode)
            {
                return amountOfStreak + 2;
            }
            return amountOfStreak + 1;
        }
        else
        {
            return amountOfStreak * 10;
        }
    }

    /// <summary>
    /// Coins gained in a match are held here and only added to the stored currency in GameOver;
    /// during the tutorial changes are ignored, and any amount, negative included, is added as
    /// given.
    /// </summary>
    public void CoinChanger(int amount)
    {
        // Se o Tutorial ja foi concluido, pode ter negocio de vida, caso contrario, nao pode.
        if (!WaveManager.Instance.waitingTutorialEvent)
        {
            AmountOfCoins += amount;
        }
    }

    /// <summary>
    /// Each call extends how long the coin text stays: the flag asks the running loop for one more
    /// half-second wait, and a new coroutine starts only when none is looping. Example: calls at 0
    /// s and 0.3 s; at 0.5 s the flag is set so the loop waits again, and the text goes to the pool
    /// position at 1.0 s.
    /// </summary>
    public void WaitCoinTextDisappear()
    {
        waitingCoinTextTime = true;
        if (!isInLoop)
        {
            StartCoroutine(SendCoinTextObjectToPool());
        }
    }

    private IEnumerator SendCoinTextObjectToPool()
    {
        do
        {
            // The flag is cleared before each wait, so only requests that arrive during that wait
            // keep the loop going.
            waitingCoinTextTime = false;

            isInLoop = true;
            
            yield return new WaitForSeconds(0.5f);

        } while (waitingCoinTextTime);

        coinGameObject.transform.position = Constantes.POSITION_IN_POOL;

        isInLoop = false;
    }

    /// <summary>
    /// Flashes the zombie background red for 0.1 s and back to the scenario color for 0.1 s,
    /// Constantes.BLINK_TIMES times; any game type other than Normal, Hardcore or Kid throws on the
    /// first cycle.
    /// </summary>
    private IEnumerator BlinkBackground()
    {
        tk2dSprite sprite = BackgroundZombie.GetComponent<tk2dSprite>();

        for (int i = 0; i < Constantes.BLINK_TIMES; i++)
        {
            sprite.color = Constantes.COLOR_BACKGROUND_RED;

            yield return new WaitForSeconds(0.1f);

            if (Util.gameType == Enums.GameType.Normal || Util.gameType == Enums.GameType.Hardcore || Util.gameType == Enums.GameType.Kid)
            {
                sprite.color = ScenarioManager.NormalBackgroundGameColor;
            }
            else
            {
                throw new Exception("!!! ERRO !!! SceneProperties - Tipo de game não implementado");
            }

            yield return new WaitForSeconds(0.1f);
        }
    }

    /// <summary>
    /// The power lasts its base time plus 5 seconds per stored upgrade level, minus 1 second; for
    /// example upgrade level 2 gives GOLDEN_CAT_TIME + 9 seconds. Music is changed only when
    /// enabled, preferring the on-fire music, then the theme of the current game type.
    /// </summary>
    private IEnumerator WaitToFinishGoldenCat()
    {
        yield return new WaitForSeconds(Constantes.Power.GOLDEN_CAT_TIME + (5 * StorageManager.Instance.GetPowerGoldenCatState()) - 1f);

        if (StorageManager.Instance.GetMusicState() == 1)
        {
            if (OnFire)
            {
                MusicPlayer.Instance.PlayMusic(Enums.Musics.OnFire, true);
            }
            else if (Util.gameType == Enums.GameType.Normal)
            {
                MusicPlayer.Instance.PlayMusic(ScenarioManager.InGame2Music, true);
            }
            else if (Util.gameType == Enums.GameType.Hardcore)
            {
                MusicPlayer.Instance.PlayMusic(Enums.Musics.HardcoreMode, true);
            }
            else if (Util.gameType == Enums.GameType.Kid)
            {
                MusicPlayer.Instance.PlayMusic(Enums.Musics.KidMode, true);
            }
        }

        // The flag is cleared after the background change; because the setter sees the power as
        // active, it only stores false.
        ChangeBackgroundToClouds();
        IsPowerGoldenCatActive = false;
        
        Gato[] cats = (Gato[])GameObject.FindSceneObjectsOfType(typeof(Gato));
        foreach (Gato catScript in cats)
        {
            catScript.ChangeSprite();
        }
        ZigZag[] zigs = (ZigZag[])GameObject.FindSceneObjectsOfType(typeof(ZigZag));
        foreach (ZigZag zigsScript in zigs)
        {
            zigsScript.ChangeSprite();
        }
    }
    /// <summary>
    /// Same timing formula and music choice as the golden cat, using SUPER_MOUSE_TIME and the super
    /// mouse upgrade level; the mice get PlayAnim(false) before the flag is cleared.
    /// </summary>
    private IEnumerator WaitToFinishSuperMouse()
    {
        yield return new WaitForSeconds(Constantes.Power.SUPER_MOUSE_TIME + (5 * StorageManager.Instance.GetPowerSuperMouseState()) - 1f);

        if (StorageManager.Instance.GetMusicState() == 1)
        {
            if (OnFire)
            {
                MusicPlayer.Instance.PlayMusic(Enums.Musics.OnFire, true);
            }
            else if (Util.gameType == Enums.GameType.Normal)
            {
                MusicPlayer.Instance.PlayMusic(ScenarioManager.InGame2Music, true);
            }
            else if (Util.gameType == Enums.GameType.Hardcore)
            {
                MusicPlayer.Instance.PlayMusic(Enums.Musics.HardcoreMode, true);
            }
            else if (Util.gameType == Enums.GameType.Kid)
            {
                MusicPlayer.Instance.PlayMusic(Enums.Musics.KidMode, true);
            }
        }

        Rato[] mouses = (Rato[])GameObject.FindSceneObjectsOfType(typeof(Rato));
        foreach (Rato mouseScript in mouses)
        {
            mouseScript.PlayAnim(false);
        }
        ChangeBackgroundToClouds();
        IsPowerSuperMouseActive = false;

    }
    /// <summary>
    /// Same timing formula and music choice, using CAT_FRENZY_TIME and the frenzy upgrade level;
    /// after the flag is cleared ChangeSprite is called on every Gato.
    /// </summary>
    private IEnumerator WaitToFinishCatFrenzy()
    {
        yield return new WaitForSeconds(Constantes.Power.CAT_FRENZY_TIME + (5 * StorageManager.Instance.GetPowerCatFrenzyState()) - 1f);

        if (StorageManager.Instance.GetMusicState() == 1)
        {
            if (OnFire)
            {
                MusicPlayer.Instance.PlayMusic(Enums.Musics.OnFire, true);
            }
            else if (Util.gameType == Enums.GameType.Normal)
            {
                MusicPlayer.Instance.PlayMusic(ScenarioManager.InGame2Music, true);
            }
            else if (Util.gameType == Enums.GameType.Hardcore)
            {
                MusicPlayer.Instance.PlayMusic(Enums.Musics.HardcoreMode, true);
            }
            else if (Util.gameType == Enums.GameType.Kid)
            {
                MusicPlayer.Instance.PlayMusic(Enums.Musics.KidMode, true);
            }
        }

        ChangeBackgroundToClouds();
        IsPowerCatFrenzyActive = false;

        Gato[] cats = (Gato[])GameObject.FindSceneObjectsOfType(typeof(Gato));
        foreach (Gato catScript in cats)
        {
            catScript.ChangeSprite();
        }
    }

    /// <summary>
    /// Shows every cloud object and hides the sun ray; ChangeBackgroundToSunRay does the reverse,
    /// and both refetch the clouds by tag when either array is empty.
    /// </summary>
    public void ChangeBackgroundToClouds()
    {
        if (Clouds1.Length == 0 || Clouds2.Length == 0)
        {
            this.Clouds1 = GameObject.FindGameObjectsWithTag("Clouds1");
            this.Clouds2 = GameObject.FindGameObjectsWithTag("Clouds2");
        }

        for (int i = 0; i < Clouds1.Length; i++)
        {
            // SetActiveRecursively sets the active state of the object and all of its children.
            Clouds1[i].SetActiveRecursively(true);
        }

        for (int i = 0; i < Clouds2.Length; i++)
        {
            Clouds2[i].SetActiveRecursively(true);
        }

        SunRay.SetActiveRecursively(false);
    }

    public void ChangeBackgroundToSunRay()
    {
        if (Clouds1.Length == 0 || Clouds2.Length == 0)
        {
            this.Clouds1 = GameObject.FindGameObjectsWithTag("Clouds1");
            this.Clouds2 = GameObject.FindGameObjectsWithTag("Clouds2");
        }

        for (int i = 0; i < Clouds1.Length; i++)
        {
            Clouds1[i].SetActiveRecursively(false);
        }

        for (int i = 0; i < Clouds2.Length; i++)
        {
            Clouds2[i].SetActiveRecursively(false);
        }

        SunRay.SetActiveRecursively(true);
    }

    /// <summary>
    /// The item is spent and spentSecondChance set first, so a loss during the rescue cannot start
    /// another one; every scene object is then asked to clear itself, the hearts are refilled, and
    /// spawning resumes only after the wait.
    /// </summary>
    private IEnumerator StartSecondChance()
    {
        this.startingSecondChance = true;

        TrackingSystem.Instance.TriggerEvent("UseSecondChance", null);

        StorageManager.Instance.SetAmountSecondChance(StorageManager.Instance.GetAmountSecondChance() - 1);
        this.spentSecondChance = true;

        GameObject[] sceneObjects = ((GameObject[])GameObject.FindSceneObjectsOfType(typeof(GameObject)));
        int i = 0;
        while (i < sceneObjects.Length)
        {
            // SendMessage with DontRequireReceiver calls DestroyBySecondChance only on objects
            // whose scripts define it and skips the rest without error.
            sceneObjects[i].SendMessage("DestroyBySecondChance", SendMessageOptions.DontRequireReceiver);
            i++;
        }

        // The scene is searched again, and warning-signal clones, recognised by their "(Clone)"
        // name, are returned to the pool.
        foreach (GameObject obj in ((GameObject[])GameObject.FindSceneObjectsOfType(typeof(GameObject))))
        {
            if (obj.transform.name == Strings.ObjectNames.WARNING_SIGNAL + "(Clone)")
            {
                Util.SendObjectToPool(obj);
            }
        }

        // Each ChangeLife(1) fills at most one heart and stops at the maximum, so after MaxLifes
        // calls the row is full whatever the count was.
        for (int x = 0; x < this.game.MaxLifes(); x++)
        {
            ChangeLife(1);
        }
        ChangeBackgroundToSunRay();

        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Life);

        GameObject go = GameObject.Find(Strings.ObjectNames.TEXT_SECOND_CHANCE);
        go.transform.localPosition = new Vector3(0.0f, 0.0f, 9.0f);
        yield return new WaitForSeconds(Constantes.TIME_WAIT_SECOND_CHANCE);      

        // The clouds return only if no power is running; otherwise that power's end coroutine
        // restores them.
        if (!IsPowerCatFrenzyActive && !IsPowerGoldenCatActive && !IsPowerSuperMouseActive)
        {
            ChangeBackgroundToClouds();
        }

        go.transform.localPosition = new Vector3(0.0f, 0.0f, -100f);

        startingSecondChance = false;
        // Spawning resumes with a new group only after the second-chance text has been shown for
        // Constantes.TIME_WAIT_SECOND_CHANCE seconds.
        SpawnManager.Instance.SpawnNewGroup(false);        
        
    }

    /// <summary>
    /// Starts the same coroutine directly, without the survival reset that ActivatingSecondChance
    /// does first.
    /// </summary>
    public void SecondChanceStart()
    {
        StartCoroutine(StartSecondChance());
    }
    
    /// <summary>
    /// Width grows linearly with the characters in the points text: 55.8 for one plus 27.65 for
    /// each extra one. Example: "120" has 3 characters, giving 55.8 + 2 × 27.65 = 111.1; height and
    /// depth are kept.
    /// </summary>
    public void ResizePointsBackground()
    {
        int lenght = this.pointsText.text.Length;

        float widthBackground = 55.8f + ((lenght - 1) * 27.65f);

        Vector3 dimensions = (Vector3)this.backgroundPoints.GetComponent<tk2dSlicedSprite>().dimensions;
        backgroundPoints.GetComponent<tk2dSlicedSprite>().dimensions = new Vector3(widthBackground, dimensions.y, dimensions.z);
    }

    /// <summary>
    /// On-fire lasts 15 seconds of scaled time: the music switches at once, MusicChanger is told
    /// not to change it, clouds speed up six times and the fire background shows. At the end the
    /// music goes to the power theme if any power is running, else the game type's theme; the
    /// clouds slow back and OnFire clears, so the streak climbs again from its frozen value.
    /// </summary>
    private IEnumerator StartOnFire()
    {
        this.OnFire = true;
        MusicChanger.Instance.needToChangeMusic = false;

        MusicPlayer.Instance.PlayMusic(Enums.Musics.OnFire, false);

        this.ChangeBackgroundVelocity(false);

        this.BackgroundOnFire.active = true;
        yield return new WaitForSeconds(15f);
        if (this.IsPowerCatFrenzyActive || this.IsPowerGoldenCatActive || this.IsPowerSuperMouseActive)
        {
            MusicPlayer.Instance.PlayMusic(Enums.Musics.Power, true);
        }
        else if (Util.gameType == Enums.GameType.Normal)
        {
            MusicPlayer.Instance.PlayMusic(ScenarioManager.InGame2Music, true);
        }
        else if (Util.gameType == Enums.GameType.Hardcore)
        {
            MusicPlayer.Instance.PlayMusic(Enums.Musics.HardcoreMode, true);
        }
        else if (Util.gameType == Enums.GameType.Kid)
        {
            MusicPlayer.Instance.PlayMusic(Enums.Musics.KidMode, true);
        }
        
        this.ChangeBackgroundVelocity(true);

        this.BackgroundOnFire.active = false;
        this.OnFire = false;
    }

    /// <summary>
    /// Multiplies or divides each cloud's BackgroundClouds.Velocity by 6, so calls must come in
    /// pairs on the same objects to return to the starting speed; StartOnFire makes one of each.
    /// </summary>
    private void ChangeBackgroundVelocity(bool toNormal)
    {
        if (Clouds1.Length == 0 || Clouds2.Length == 0)
        {
            this.Clouds1 = GameObject.FindGameObjectsWithTag("Clouds1");
            this.Clouds2 = GameObject.FindGameObjectsWithTag("Clouds2");
        }

        if (toNormal)
        {
            for (int i = 0; i < Clouds1.Length; i++)
            {
                Clouds1[i].GetComponent<BackgroundClouds>().Velocity /= 6f;
            }

            for (int i = 0; i < Clouds2.Length; i++)
            {
                Clouds2[i].GetComponent<BackgroundClouds>().Velocity /= 6f;
            }
        }
        else
        {
            for (int i = 0; i < Clouds1.Length; i++)
            {
                Clouds1[i].GetComponent<BackgroundClouds>().Velocity *= 6f;
            }

            for (int i = 0; i < Clouds2.Length; i++)
            {
                Clouds2[i].GetComponent<BackgroundClouds>().Velocity *= 6f;
            }
        }
    }

    /// <summary>
    /// Shows the feedback word for the reached level with "!" appended, clamping the index to the
    /// last entry, and moves the text to the pool position after 5 seconds.
    /// </summary>
    public void ShowFeedbackText(int index)
    {
        GameObject textFeedback = GameObject.Find(Strings.ObjectNames.TEXT_FEEDBACK_COMBO);
        tk2dTextMesh textTextMesh = textFeedback.GetComponent<tk2dTextMesh>();
        textTextMesh.text = Strings.TEXT_FEEDBACK[Mathf.Min(index, Strings.TEXT_FEEDBACK.Length - 1)] + "!";
        textTextMesh.Commit();
        textTextMesh.transform.position = new Vector3(0, 1, 1);

        StartCoroutine(WaitToDestroy(5f, () =>
            {
                textFeedback.transform.position = Constantes.POSITION_IN_POOL;
            }));
    }

    /// <summary>
    /// Brings the survival text forward to local z 1, then after 4 seconds sets its local position
    /// to the pool position.
    /// </summary>
    public void ShowSurvivalModeText()
    {
        GameObject textFeedback = GameObject.Find(Strings.ObjectNames.TEXT_SURVIVAL_MODE);
        textFeedback.transform.localPosition = new Vector3(textFeedback.transform.localPosition.x, textFeedback.transform.localPosition.y, 1f);

        StartCoroutine(WaitToDestroy(4f, () =>
        {
            textFeedback.transform.localPosition = Constantes.POSITION_IN_POOL;
        }));
    }

    /// <summary>
    /// Runs the given action after sec seconds of scaled time; the text helpers use it to hide
    /// their text.
    /// </summary>
    public IEnumerator WaitToDestroy(float sec, Action funcao)
    {
        yield return new WaitForSeconds(sec);
        funcao();
    }

    /// <summary>
    /// Runs the slice sequence as a coroutine on this component; the callback is invoked only if
    /// the sequence completes.
    /// </summary>
    public void ActivatingSlicesAtomic(GameObject[] slices, Action funcao)
    {
        this.StartCoroutine(this.CooldownAtomic(slices, funcao));
    }

    private IEnumerator CooldownAtomic(GameObject[] slices, Action funcao)
    {
        // Only when at least one atomic is stored: each slice is brought to z 0 in turn, 0.12 s
        // apart, then funcao runs. Example: 5 slices take 0.6 s before the callback; with none
        // stored nothing moves and funcao is never called.
        if (StorageManager.Instance.GetAmountAtomic() > 0)
        {
            for (int i = 0; i < slices.Length; i++)
            {
                yield return new WaitForSeconds(0.12f);
                slices[i].transform.localPosition = new Vector3(slices[i].transform.localPosition.x, slices[i].transform.localPosition.y, 0f);
            }
            funcao();
        }
    }

    public void ActivatingSlicesCannon(GameObject[] slices, Action funcao)
    {
        this.StartCoroutine(this.CooldownCannon(slices, funcao));
    }

    private IEnumerator CooldownCannon(GameObject[] slices, Action funcao)
    {
        // Same sequence as the atomic one, gated on the stored cannon count instead.
        if (StorageManager.Instance.GetAmountCannon() > 0)
        {
            for (int i = 0; i < slices.Length; i++)
            {
                yield return new WaitForSeconds(0.12f);
                slices[i].transform.localPosition = new Vector3(slices[i].transform.localPosition.x, slices[i].transform.localPosition.y, 0f);
            }
            funcao();
        }
    }
}
