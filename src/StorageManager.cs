/*
 * Stores the game's settings, currency and item counts, tutorial flags, high score, ranking and
 * character unlocks in Unity PlayerPrefs, one key per value, and calls PlayerPrefs.Save after each
 * write. Awake seeds defaults once, on the first launch, when the NewGame key is absent. On every
 * launch it then runs a few setters in Safe mode, which write only keys that are still missing,
 * and loads the character caches from storage. The unlock setters chain into the active setters,
 * so the Armored and Naked active states always stay opposite. Changes to the pumpkin zombie's
 * active state raise a static event.
 */
using System;
using UnityEngine;

public class StorageManager : MonoBehaviour {

	#region ENUMS
	/// <summary>
	/// Normal writes unconditionally. Safe writes only when the key is not yet stored, so Awake can
	/// run the same setters on every launch as one-time initializers without overwriting saved
	/// progress.
	/// </summary>
	public enum SaveMode
	{
		Normal,
		Safe
	}
	#endregion

    // Singleton
    public static StorageManager Instance { get; private set; }

    /// <summary>
    /// Sets the number of ranking slots. Every ranking getter and setter rejects indices outside 0
    /// to MaxPositionRanking-1, and AddPointsRanking shifts entries across exactly this many slots.
    /// Unity serializes public fields, so an Inspector value replaces the 6 before Awake seeds the
    /// table.
    /// </summary>
    public int MaxPositionRanking = 6;
    /// <summary>
    /// Raised by SetPumpkinZombieActive after it stores the value. That includes the first-launch
    /// chain from Awake, so handlers that subscribe to the static event earlier also receive that
    /// call.
    /// </summary>
    public static event Action ZombiePumpkinStateChanged;

    #region MONOBEHAVIOUR
    private void Awake()
    {
        // Each Awake overwrites Instance, so callers reach whichever component woke most recently.
        Instance = this;
        DontDestroyOnLoad(this);

        // Se for a primeira vez q o jogo aberto vamos atualizar os dados
        if (!PlayerPrefs.HasKey( Enums.StorageKey.NewGame.ToString() ))
        {
			// The first-launch block checks whether the NewGame key exists, not its value.
			// SetNewGameState(0) near the end creates that key, so the block normally runs once
			// per install.
			SetAdvertisingState( 0 );

            // Stored as dotted text with no zero padding. GetFirstTime splits it back into three
            // integers.
            SetFirstTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

			SetMusicState(1);
			SetSoundEffectState(1);
            
			// Seeds a descending table. With 6 slots, indices 0 to 5 get 10000, 9000, 8000, 7000,
			// 6000 and 5000, and every name is "PLAYER". AddPointsRanking relies on this
			// descending order. From index 11 onward the formula gives negative points (11 gives
			// -1000).
			for(int i=0; i<MaxPositionRanking; i++)
			{
				SetRankingName(i, "PLAYER");
                SetRankingPoints(i, 10000 - (i*1000));
            }

			SetAmountCoins( 0 );
            SetAmountBetterLuck( 0 );
            SetAmountSlowCoins( 0 );

            SetHardcoreModeState( 0 );

			SetExtraHeartState( 0 );
			
			// Tutorial state keys start at 1 and the seen flags start cleared. ResetTutorial later
			// restores exactly these values.
			SetTutorialCatMouseState( 1 );
			SetTutorialMissileState( 1 );
			SetTutorialMissileGuidedState( 1 );
			SetTutorialTrapCatState( 1 );
			SetTutorialCatDisguisedState( 1 );
            SetTutorialCoin(1);
            
			// Each call clears one bit of a single shared mask key. The key is missing here, so
			// the mask reads as 0 and stays 0.
			SetTutorialAlreadySeen(false, Enums.TutorialAlreadySeen.TutoCatMouse);
			SetTutorialAlreadySeen(false, Enums.TutorialAlreadySeen.TutoMissile);
			SetTutorialAlreadySeen(false, Enums.TutorialAlreadySeen.TutoMissileGuided);
			SetTutorialAlreadySeen(false, Enums.TutorialAlreadySeen.TutoTrap);
			SetTutorialAlreadySeen(false, Enums.TutorialAlreadySeen.TutoCatDisguised);
			SetTutorialAlreadySeen(false, Enums.TutorialAlreadySeen.TutoZigZag);
      
			// The coin type accepts values 0 to 5. It starts at 0.
			SetCoinTypeState( 0 );

			SetSurvivalState(0);
			SetPowerCatFrenzyState ( 0 );
			SetPowerGoldenCatState ( 0 );
			SetPowerSuperMouseState ( 0 );
			SetHardcoreActiveState( 0 );

			SetKidModeState( 0 );

            SetAmountDoubleCoins( 0 );

            SetAmountAtomic( 0 );
            SetRateState(0);

			SetTutorialDynamiteState( 1 );

            Set10DynamitesState(0);

            SetAmountSecondChance(0);

			SetTutorialZigZagState( 1 );
      
      SetWeaponSwordState( 0 );

			SetAmountCannon( 0 );

			// salvar as missões escolhidas
			SetMissionsState( string.Empty );

			// qual nivel de dificuldade colocar no gerador de missoes aleatorias
			SetMissionsLevel( 0 );

			// This flag is seeded to 1, unlike most other states, which start at 0.
			SetFirstTimePlayed( 1 );

			SetReceivedIncentivize( 0 );

			SetPushNotificationsState( 0 );

			SetTutorialSwordState( 1 );
			SetTutorialHeartState( 1 );
			SetTutorialPandoraState( 1 );
			SetTutorialCannonState( 1 );

			Set10CannonsState( 0 );

      SetAmountOfPlays(0);
    
      // This must stay the last write in the block. If the process stops earlier, the NewGame key
      // is still absent and all defaults are rewritten on the next launch.
      SetNewGameState( 0 );
		}


		// Runs on every launch. In Safe mode it writes 0 only when no high score key exists, so a
		// stored score survives.
		SetHighScore(0, SaveMode.Safe);

        // Se o Player tiver com Bounty Hunter ativo:
        // ArmoredGuy Unlocked - true, NakedGuy Unlocked - false
        // Se não, vice-versa
        if (Constantes.BOUNTY)
        {
            // Both unlock setters use Safe mode, so each writes only if its own key is absent.
            // When both write, they agree on ArmoredGuyActive. With BOUNTY true, Armored unlocked
            // true sets active true, then Naked unlocked false sets active to !false, which is
            // true. With BOUNTY false, the first call sets false and the second sets !true, which
            // is false. Once the keys exist, this branch changes nothing, even if BOUNTY differs.
            SetArmoredGuyUnlocked(true, SaveMode.Safe);
            SetNakedGuyUnlocked(false, SaveMode.Safe);
        }
        else
        {
            SetArmoredGuyUnlocked(false, SaveMode.Safe);
            SetNakedGuyUnlocked(true, SaveMode.Safe);
        }

        // The caches are reloaded from storage because the Safe setters may have skipped writing.
        // In that case the cached properties would still hold their default false.
        CachedArmoredGuyUnlocked = GetArmoredGuyUnlocked();
        CachedArmoredGuyActive = GetArmoredGuyActive();
        CachedNakedGuyUnlocked = GetNakedGuyUnlocked();

        // Follows the same Safe pattern. On the first launch it stores locked and inactive, and
        // the inactive write raises ZombiePumpkinStateChanged.
        SetPumpkinZombieUnlocked(false, SaveMode.Safe);

        CachedPumpkinZombieUnlocked = GetPumpkinZombieUnlocked();
        CachedPumpkinZombieActive = GetPumpkinZombieActive();
    }
    #endregion

    #region HighScore METHODS
    /// <summary>
    /// Safe only initializes a missing key; Normal always overwrites. The value is stored as given,
    /// with no comparison to the current score, so the caller decides whether it beats the record.
    /// </summary>
    public void SetHighScore(int value, StorageManager.SaveMode saveMode)
    {
        if (saveMode == SaveMode.Normal || (saveMode == SaveMode.Safe && !PlayerPrefs.HasKey(Enums.StorageKey.AndroidLocalHighscore.ToString())))
        {
            PlayerPrefs.SetInt(Enums.StorageKey.AndroidLocalHighscore.ToString(), value);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// PlayerPrefs.GetInt returns 0 for a missing key, which matches the value Awake seeds.
    /// </summary>
    public int GetHighScore()
    {
        return PlayerPrefs.GetInt(Enums.StorageKey.AndroidLocalHighscore.ToString());
    }
    #endregion

    #region Naked Guy METHODS
    /// <summary>
    /// Mirrors the stored Naked unlock flag as a bool. Only Awake and SetNakedGuyUnlocked update
    /// it, so it stays accurate only while the key is changed through this class.
    /// </summary>
    public bool CachedNakedGuyUnlocked { get; private set; }
    private bool GetNakedGuyUnlocked()
    {
        return PlayerPrefs.GetInt(Enums.StorageKey.NakedGuyUnlocked.ToString()) == 1;
    }

    public void SetNakedGuyUnlocked(bool unlocked, StorageManager.SaveMode saveMode)
    {
        // Besides its own key, this rewrites ArmoredGuyActive to the opposite of the new value.
        // Passing unlocked=true stores ArmoredGuyActive=0, which makes GetNakedGuyActive return
        // true.
        if (saveMode == SaveMode.Normal || (saveMode == SaveMode.Safe && !PlayerPrefs.HasKey(Enums.StorageKey.NakedGuyUnlocked.ToString())))
        {
            // Atualiza PlayerPrefs e Cache
            PlayerPrefs.SetInt(Enums.StorageKey.NakedGuyUnlocked.ToString(), unlocked ? 1 : 0);
            CachedNakedGuyUnlocked = unlocked;
            // Se o Naked não está unlocked, Armored tem que estar com Active TRUE
            SetArmoredGuyActive(!unlocked);
            PlayerPrefs.Save();
        }
    }
    #endregion

    #region Armored Guy METHODS
    public bool CachedArmoredGuyUnlocked { get; private set; }
    private bool GetArmoredGuyUnlocked()
    {
        return PlayerPrefs.GetInt(Enums.StorageKey.ArmoredGuyUnlocked.ToString()) == 1;
    }

    /// <summary>
    /// This is the mirror of SetNakedGuyUnlocked. Unlocking Armored also makes it active, and
    /// locking it makes it inactive, which switches GetNakedGuyActive to true.
    /// </summary>
    public void SetArmoredGuyUnlocked(bool unlocked, StorageManager.SaveMode saveMode)
    {
        if (saveMode == SaveMode.Normal || (saveMode == SaveMode.Safe && !PlayerPrefs.HasKey(Enums.StorageKey.ArmoredGuyUnlocked.ToString())))
        {
            // Atualiza PlayerPrefs e Cache
            PlayerPrefs.SetInt(Enums.StorageKey.ArmoredGuyUnlocked.ToString(), unlocked ? 1 : 0);
            CachedArmoredGuyUnlocked = unlocked;
            // Se Armored unlocked está ativo, então ativa ArmoredGuy (e desativa NakedGuy)
            SetArmoredGuyActive(unlocked);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// This single cached flag gives the active state of both characters. The Naked character has
    /// no stored active key of its own.
    /// </summary>
    public bool CachedArmoredGuyActive { get; private set; }
    private bool GetArmoredGuyActive()
    {
        return PlayerPrefs.GetInt(Enums.StorageKey.ArmoredGuyActive.ToString()) == 1;
    }

    /// <summary>
    /// Has no SaveMode and always writes. It is reached from both unlock setters as well as
    /// directly, so the last call decides which character is active.
    /// </summary>
    public void SetArmoredGuyActive(bool active)
    {
        // Atualiza PlayerPrefs e Cache
        PlayerPrefs.SetInt(Enums.StorageKey.ArmoredGuyActive.ToString(), active ? 1 : 0);
        CachedArmoredGuyActive = active;
        PlayerPrefs.Save();
    }

    // Basicamente oposto do ArmoredGuyActive
    public bool GetNakedGuyActive()
    {
        // Derived from the cache rather than from storage, so it is meaningful only after Awake
        // has filled CachedArmoredGuyActive.
        return !CachedArmoredGuyActive;
    }
    #endregion

    #region Pumpkin Zombie

    /// <summary>
    /// Mirrors the stored pumpkin zombie unlock flag. It is updated only by Awake and
    /// SetPumpkinZombieUnlocked.
    /// </summary>
    public bool CachedPumpkinZombieUnlocked { get; private set; }
    private bool GetPumpkinZombieUnlocked()
    {
        return PlayerPrefs.GetInt(Enums.StorageKey.PumpkinZombieUnlocked.ToString()) == 1;
    }

    /// <summary>
    /// Unlocking also activates the character and locking deactivates it. Both paths go through
    /// SetPumpkinZombieActive, so both raise the event.
    /// </summary>
    public void SetPumpkinZombieUnlocked(bool unlocked, StorageManager.SaveMode saveMode)
    {
        if (saveMode == SaveMode.Normal || (saveMode == SaveMode.Safe && !PlayerPrefs.HasKey(Enums.StorageKey.PumpkinZombieUnlocked.ToString())))
        {
            // Atualiza PlayerPrefs e Cache
            PlayerPrefs.SetInt(Enums.StorageKey.PumpkinZombieUnlocked.ToString(), unlocked ? 1 : 0);
            CachedPumpkinZombieUnlocked = unlocked;
            SetPumpkinZombieActive(unlocked);
            PlayerPrefs.Save();
        }
    }

    public bool CachedPumpkinZombieActive { get; private set; }
    private bool GetPumpkinZombieActive()
    {
        return PlayerPrefs.GetInt(Enums.StorageKey.PumpkinZombieActive.ToString()) == 1;
    }

    /// <summary>
    /// Can be called on its own to toggle the character without changing its unlock flag.
    /// </summary>
    public void SetPumpkinZombieActive(bool active)
    {
        // Atualiza PlayerPrefs e Cache
        PlayerPrefs.SetInt(Enums.StorageKey.PumpkinZombieActive.ToString(), active ? 1 : 0);
        CachedPumpkinZombieActive = active;
        PlayerPrefs.Save();
        // The event fires after both the key and the cache are updated, so handlers reading
        // CachedPumpkinZombieActive see the new value. The null check skips the call when there
        // are no subscribers.
        if (ZombiePumpkinStateChanged != null)
            ZombiePumpkinStateChanged();
    }
    #endregion

    #region Tutorial METHODS
    /// <summary>
    /// Restores the same six seen flags and twelve tutorial state keys that the first launch
    /// writes. Coins, ranking and every other value are left untouched.
    /// </summary>
    public void ResetTutorial()
    {
        SetTutorialAlreadySeen(false, Enums.TutorialAlreadySeen.TutoCatMouse);
        SetTutorialAlreadySeen(false, Enums.TutorialAlreadySeen.TutoMissile);
        SetTutorialAlreadySeen(false, Enums.TutorialAlreadySeen.TutoMissileGuided);
        SetTutorialAlreadySeen(false, Enums.TutorialAlreadySeen.TutoTrap);
        SetTutorialAlreadySeen(false, Enums.TutorialAlreadySeen.TutoCatDisguised);
        SetTutorialAlreadySeen(false, Enums.TutorialAlreadySeen.TutoZigZag);
        SetTutorialCatMouseState(1);
        SetTutorialMissileState(1);
        SetTutorialMissileGuidedState(1);
        SetTutorialTrapCatState(1);
        SetTutorialCatDisguisedState(1);
        SetTutorialCoin(1);
        SetTutorialDynamiteState(1);
        SetTutorialZigZagState(1);
        SetTutorialSwordState(1);
        SetTutorialHeartState(1);
        SetTutorialPandoraState(1);
        SetTutorialCannonState(1);
    }
    #endregion

    #region RANKING METHODS
    /// <summary>
    /// Inserts a score into the descending table at the first slot it beats and drops the old last
    /// entry. Example with the seeded table 10000, 9000, 8000, 7000, 6000, 5000 and points 8500: at
    /// i=2, slots 5, 4 and 3 take 6000, 7000 and 8000, and slot 2 gets 8500. The result is 10000,
    /// 9000, 8500, 8000, 7000, 6000. A score that does not exceed any slot changes nothing.
    /// </summary>
    public void AddPointsRanking(int points)
    {
        bool flag = false;
        for (int i = 0; i < MaxPositionRanking; i++)
        {
            // The comparison is strict, so a score equal to an entry lands below it.
            if (points > GetRankingPoints(i))
            {
                // The flag makes the insert happen only once. Later iterations still read each
                // slot but change nothing, because the slots after i now hold values no greater
                // than points.
                if (!flag)
                {
                    flag = true;

                    // Walks from the bottom upward, so each slot copies its upper neighbour before
                    // that neighbour is overwritten. Only the points keys move; the names stored
                    // per index stay where they are.
                    for (int j = MaxPositionRanking - 1; j > i; j--)
                    {
                        SetRankingPoints(j, GetRankingPoints(j - 1));
                    }

                    SetRankingPoints(i, points);
                }
            }
            
        }
    }
    #endregion

    #region GameOptions METHODS
    /// <summary>
    /// Reads 0 once the first-launch block has run. Awake tests whether the key exists, not this
    /// value.
    /// </summary>
    public int GetNewGameState()
    {
        return PlayerPrefs.GetInt( Enums.StorageKey.NewGame.ToString() );
    }

    public void SetNewGameState(int state)
    {
        // Like the other binary setters in this class, values other than 0 or 1 are logged and
        // ignored, and the stored value stays as it was.
        if(state == 0 || state == 1)
        {
            PlayerPrefs.SetInt( Enums.StorageKey.NewGame.ToString(), state );
            PlayerPrefs.Save();
        }
        else
        {
            Debug.Log("!!! ERRO !!! StorageManager - Estado errado = " + state);
        }
    }


    public int GetMusicState()
    {
        return PlayerPrefs.GetInt( Enums.StorageKey.Music.ToString() );
    }

    /// <summary>
    /// Awake seeds music and sound effects on (1). Every other binary flag starts at 0.
    /// </summary>
    public void SetMusicState(int state)
    {
        if(state == 0 || state == 1)
        {
            PlayerPrefs.SetInt( Enums.StorageKey.Music.ToString(), state );
            PlayerPrefs.Save();
        }
        else
        {
            Debug.Log("!!! ERRO !!! StorageManager - Estado errado = " + state);
        }
    }


    public int GetSoundEffectState()
    {
        return PlayerPrefs.GetInt( Enums.StorageKey.SoundEffect.ToString() );
    }
    public void SetSoundEffectState(int state)
    {
        if(state == 0 || state == 1)
        {
            PlayerPrefs.SetInt( Enums.StorageKey.SoundEffect.ToString(), state );
            PlayerPrefs.Save();
        }
        else
        {
            Debug.Log("!!! ERRO !!! StorageManager - Estado errado = " + state);
        }
    }
    #endregion

    #region Ranking METHODS
    /// <summary>
    /// The key is the Points enum name with the index appended, so index 3 reads that name followed
    /// by "3". Points are stored as floats even though AddPointsRanking passes ints. An
    /// out-of-range index logs an error and returns -1.
    /// </summary>
    public float GetRankingPoints(int index)
    {
        if(index >= 0 && index < MaxPositionRanking)
        {
            string keyName = string.Format(Enums.StorageKey.Points.ToString() + "{0}", index);

            return PlayerPrefs.GetFloat(keyName);
        }
        else
        {
            Debug.Log("!!! ERRO !!! StorageManager - Index fora do limite = " + index);
            return -1;
        }
    }

    /// <summary>
    /// An out-of-range index logs an error and writes nothing, so no key is created beyond
    /// MaxPositionRanking-1.
    /// </summary>
    public void SetRankingPoints(int index, float points)
    {
        if(index >= 0 && index < MaxPositionRanking)
        {
            string keyName = string.Format(Enums.StorageKey.Points.ToString() + "{0}", index);

            PlayerPrefs.SetFloat(keyName, points);
            PlayerPrefs.Save();
        }
        else
        {
            Debug.Log("!!! ERRO !!! StorageManager - Index fora do limite = " + index);
        }
    }


    /// <summary>
    /// Uses the same index scheme as the points, under the Names key prefix. An out-of-range index
    /// logs an error and returns null.
    /// </summary>
    public string GetRankingName(int index)
    {
        if(index >= 0 && index < MaxPositionRanking)
        {
            string keyName = string.Format(Enums.StorageKey.Names.ToString() + "{0}", index);
            
            return PlayerPrefs.GetString(keyName);
        }
        else
        {
            Debug.Log("!!! ERRO !!! StorageManager - Index fora do limite = " + index);
            return null;
        }
    }

    public void SetRankingName(int index, string name)
    {
        if(index >= 0 && index < MaxPositionRanking)
        {
            string keyName = string.Format(Enums.StorageKey.Names.ToString() + "{0}", index);

            PlayerPrefs.SetString(keyName, name);
            PlayerPrefs.Save();
        }
        else
        {
            Debug.Log("!!! ERRO !!! StorageManager - Index fora do limite = " + index);
        }
    }
    #endregion

    #region FirstTime METHODS
	//... Para saber quanto tempo o player demorou para positar
    public int[] GetFirstTime()
    {
        // Expects the three dotted parts written by SetFirstTime, in year, month, day order. A
        // missing or malformed value makes the parse or the indexing throw instead of returning a
        // default.
        string stringDataTime = PlayerPrefs.GetString( Enums.StorageKey.DateFirstTime.ToString() );
        string[] times = stringDataTime.Split('.');

        int[] datas = { int.Parse( times[0] ), int.Parse( times[1] ), int.Parse( times[2] ) };

        return datas;
    }

    public void SetFirstTime(int year, int month, int day)
    {
        // Each part is written as a plain integer, so months and days below ten take one digit.
        // The format must match the split on '.' in GetFirstTime.
        PlayerPrefs.SetString( Enums.StorageKey.DateFirstTime.ToString(), year + "." + month + "." + day );
        PlayerPrefs.Save();
    }
    #endregion

    #region AdvertisingState METHODS
	public int GetAdvertisingState()
	{
		return PlayerPrefs.GetInt( Enums.StorageKey.Advertising.ToString() );
	}

	/// <summary>
	/// Awake seeds 0 on the first launch. Invalid values are logged and ignored, like the other
	/// binary flags.
	/// </summary>
	public void SetAdvertisingState(int state)
	{
		if(state == 0 || state == 1)
		{
			PlayerPrefs.SetInt( Enums.StorageKey.Advertising.ToString(), state );
			PlayerPrefs.Save();
		}
		else
		{
			Debug.Log("!!! ERRO !!! StorageManager - Estado errado = " + state);
		}
	}
    #endregion

    #region Amount METHODS
	public int GetAmountCoins()
	{
		return PlayerPrefs.GetInt( Enums.StorageKey.Coins.ToString() );
	}

	/// <summary>
	/// Amount setters do no range check, so any int, including a negative one, is stored. Adding or
	/// spending is a read-modify-write done by the caller through the getter.
	/// </summary>
	public void SetAmountCoins(int amount)
	{
		PlayerPrefs.SetInt( Enums.StorageKey.Coins.ToString(), amount );
		PlayerPrefs.Save();
	}

	public int GetAmountBetterLuck()
	{
		return PlayerPrefs.GetInt( Enums.StorageKey.BetterLuck.ToString() );
	}

	public void SetAmountBetterLuck(int amount)
	{
		PlayerPrefs.SetInt( Enums.StorageKey.BetterLuck.ToString(), amount );
		PlayerPrefs.Save();
	}

	public int GetAmountDoubleCoins()
	{
		return PlayerPrefs.GetInt( Enums.StorageKey.DoubleCoins.ToString() );
	}
	public void SetAmountDoubleCoins(int amount)
	{
		PlayerPrefs.SetInt( Enums.StorageKey.DoubleCoins.ToString(), amount );
		PlayerPrefs.Save();
	}

	public int GetAmountSlowCoins()
	{
		return PlayerPrefs.GetInt( Enums.StorageKey.SlowCoins.ToString() );
	}

	public void SetAmountSlowCoins(int amount)
	{
		PlayerPrefs.SetInt( Enums.StorageKey.SlowCoins.ToString(), amount );
		PlayerPrefs.Save();
	}
    #endregion

    #region BonusBoxesState METHODS
    public int GetHardcoreModeState()
    {
        return PlayerPrefs.GetInt( Enums.StorageKey.HardcoreMode.ToString() );
    }
    
    /// <summary>
    /// Awake seeds 0 on the first launch.
    /// </summary>
    public void SetHardcoreModeState(int state)
    {
        if(state == 0 || state == 1)
        {
            PlayerPrefs.SetInt( Enums.StorageKey.HardcoreMode.ToString(), state);
            PlayerPrefs.Save();
        }
        else
        {
            Debug.Log("!!! ERRO !!! StorageManager - Estado errado = " + state);
        }
    }

	public int GetKidModeState()
	{
		return PlayerPrefs.GetInt( Enums.StorageKey.KidMode.ToString() );
	}
	
	public void SetKidModeState(int state)
	{
		if(state == 0 || state == 1)
		{
			PlayerPrefs.SetInt( Enums.StorageKey.KidMode.ToString(), state);
			PlayerPrefs.Save();
		}
		else
		{
			Debug.Log("!!! ERRO !!! StorageManager - Estado errado = " + state);
		}
	}


	public int GetExtraHeartState()
	{
		return PlayerPrefs.GetInt( Enums.StorageKey.ExtraHeart.ToString() );
	}
	
	public void SetExtraHeartState(int state)
	{
		if(state == 0 || state == 1)
		{
			PlayerPrefs.SetInt( Enums.StorageKey.ExtraHeart.ToString(), state);
			PlayerPrefs.Save();
		}
		else
		{
			Debug.Log("!!! ERRO !!! StorageManager - Estado errado = " + state);
		}
	}

    public int GetAmountSecondChance() 
    {
        return PlayerPrefs.GetInt(Enums.StorageKey.SecondChance.ToString());
    }

    /// <summary>
    /// Despite the parameter name, this stores a count and accepts any int.
    /// </summary>
    public void SetAmountSecondChance(int state) 
    {
        PlayerPrefs.SetInt(Enums.StorageKey.SecondChance.ToString(), state);
        PlayerPrefs.Save();
    }
    #endregion

    #region TutorialICanEat METHODS
    public int GetTutorialCatMouseState()
    {
        return PlayerPrefs.GetInt( Enums.StorageKey.TutorialCatMouse.ToString() );
    }

    /// <summary>
    /// Writes a binary state key, separate from the bit for the same tutorial in the shared seen
    /// mask.
    /// </summary>
    public void SetTutorialCatMouseState(int state)
    {
        if(state == 0 || state == 1)
        {
            PlayerPrefs.SetInt(Enums.StorageKey.TutorialCatMouse.ToString(), state );
            PlayerPrefs.Save();
        }
        else
        {
            Debug.Log("!!! ERRO !!! StorageManager - Estado errado = " + state);
        }
    }
    #endregion

    #region TutorialMissile METHODS
    public int GetTutorialMissileState()
    {
        return PlayerPrefs.GetInt( Enums.StorageKey.TutorialMissile.ToString() );
    }

    public void SetTutorialMissileState(int state)
    {
        if(state == 0 || state == 1)
        {
            PlayerPrefs.SetInt( Enums.StorageKey.TutorialMissile.ToString(), state ); 
            PlayerPrefs.Save();
        }
        else
        {
            Debug.Log("!!! ERRO !!! StorageManager - Estado errado = " + state);
        }
    }

		#region TutorialDynamite METHODS
		public int GetTutorialDynamiteState()
		{
        return PlayerPrefs.GetInt( Enums.StorageKey.TutorialDynamite.ToString() );
		}
		
		/// <summary>
		/// Belongs to the same group that Awake and ResetTutorial set to 1.
		/// </summary>
		public void SetTutorialDynamiteState(int state)
		{
			if(state == 0 || state == 1)
			{
            PlayerPrefs.SetInt( Enums.StorageKey.TutorialDynamite.ToString(), state ); 
            PlayerPrefs.Save();
			}
			else
			{
				Debug.Log("!!! ERRO !!! StorageManager - Estado errado = " + state);
			}
		}
		#endregion
    #endregion

    #region TutorialMissileGuided METHODS
    public int GetTutorialMissileGuidedState()
    {
        return PlayerPrefs.GetInt( Enums.StorageKey.TutorialMissileGuided.ToString() );
    }

    public void SetTutorialMissileGuidedState(int state)
    {
        if(state == 0 || state == 1)
        {
            PlayerPrefs.SetInt( Enums.StorageKey.TutorialMissileGuided.ToString(), state );
            PlayerPrefs.Save();
        }
        else
        {
            Debug.Log("!!! ERRO !!! StorageManager - Estado errado = " + state);
        }
    }
    #endregion

    #region TutorialTrapCat METHODS
    public int GetTutorialTrapCatState()
    {
        return PlayerPrefs.GetInt( Enums.StorageKey.TutorialTrap.ToString() );
    }

    public void SetTutorialTrapCatState(int state)
    {
        if(state == 0 || state == 1)
        {
            PlayerPrefs.SetInt( Enums.StorageKey.TutorialTrap.ToString(), state );
            PlayerPrefs.Save();
        }
        else
        {
            Debug.Log("!!! ERRO !!! StorageManager - Estado errado = " + state);
        }
    }
    #endregion

    #region TutorialCatDisguised METHODS
    public int GetTutorialCatDisguisedState()
    {
        return PlayerPrefs.GetInt(Enums.StorageKey.TutorialCatDisguised.ToString());
    }
    public void SetTutorialCatDisguisedState(int state)
    {
        if(state == 0 || state == 1)
        {
            PlayerPrefs.SetInt( Enums.StorageKey.TutorialCatDisguised.ToString(), state );
            PlayerPrefs.Save();
        }
        else
        {
            Debug.Log("!!! ERRO !!! StorageManager - Estado errado = " + state);
        }
    }
    #endregion

    #region TutorialCoin METHODS
    public int GetTutorialCoin()
    {
        return PlayerPrefs.GetInt(Enums.StorageKey.TutorialCoin.ToString());
    }
    public void SetTutorialCoin(int state)
    {
        if (state == 0 || state == 1)
        {
            PlayerPrefs.SetInt(Enums.StorageKey.TutorialCoin.ToString(), state);
            PlayerPrefs.Save();
        }
        else
        {
            Debug.Log("!!! ERRO !!! StorageManager - Estado errado = " + state);
        }
    }
    #endregion

    #region TutorialZigZag METHODS
    public int GetTutorialZigZagState()
    {
        return PlayerPrefs.GetInt( Enums.StorageKey.TutorialZigZag.ToString() );
    }
    public void SetTutorialZigZagState(int state)
    {
        if(state == 0 || state == 1)
        {
            PlayerPrefs.SetInt( Enums.StorageKey.TutorialZigZag.ToString(), state );
            PlayerPrefs.Save();
        }
        else
        {
            Debug.Log("!!! ERRO !!! StorageManager - Estado errado = " + state);
        }
    }
    #endregion

    #region TutorialSword METHODS
    public int GetTutorialSwordState()
    {
        return PlayerPrefs.GetInt(Enums.StorageKey.TutorialSword.ToString());
    }

    public void SetTutorialSwordState(int state)
    {
        if (state == 0 || state == 1)
        {
            PlayerPrefs.SetInt(Enums.StorageKey.TutorialSword.ToString(), state);
            PlayerPrefs.Save();
        }
        else
        {
            Debug.Log("!!! ERRO !!! StorageManager - Estado errado = " + state);
        }
    }
    #endregion

    #region TutorialHeart METHODS
    public int GetTutorialHeartState()
    {
        return PlayerPrefs.GetInt(Enums.StorageKey.TutorialHeart.ToString());
    }

    public void SetTutorialHeartState(int state)
    {
        if (state == 0 || state == 1)
        {
            PlayerPrefs.SetInt(Enums.StorageKey.TutorialHeart.ToString(), state);
            PlayerPrefs.Save();
        }
        else
        {
            Debug.Log("!!! ERRO !!! StorageManager - Estado errado = " + state);
        }
    }
    #endregion

    #region TutorialPandora METHODS
    public int GetTutorialPandoraState()
    {
        return PlayerPrefs.GetInt(Enums.StorageKey.TutorialPandora.ToString());
    }

    public void SetTutorialPandoraState(int state)
    {
        if (state == 0 || state == 1)
        {
            PlayerPrefs.SetInt(Enums.StorageKey.TutorialPandora.ToString(), state);
            PlayerPrefs.Save();
        }
        else
        {
            Debug.Log("!!! ERRO !!! StorageManager - Estado errado = " + state);
        }
    }
    #endregion

    #region TutorialCannon METHODS
    public int GetTutorialCannonState()
    {
        return PlayerPrefs.GetInt(Enums.StorageKey.TutorialCannon.ToString());
    }

    public void SetTutorialCannonState(int state)
    {
        if (state == 0 || state == 1)
        {
            PlayerPrefs.SetInt(Enums.StorageKey.TutorialCannon.ToString(), state);
            PlayerPrefs.Save();
        }
        else
        {
            Debug.Log("!!! ERRO !!! StorageManager - Estado errado = " + state);
        }
    }
    #endregion

    #region TutorialAlreadySeen METHODS
    /// <summary>
    /// Every case reads the whole mask and tests one fixed bit: CatMouse 1, Missile 2,
    /// MissileGuided 4, Trap 8, CatDisguised 16, ZigZag 32. A missing key reads 0, so every flag is
    /// false. None returns false without reading, and any other value throws.
    /// </summary>
    public bool GetTutorialAlreadySeen(Enums.TutorialAlreadySeen tutorialType)
    {
        switch (tutorialType)
        {
            case Enums.TutorialAlreadySeen.None:
                return false;
            case Enums.TutorialAlreadySeen.TutoCatMouse:
                if ((PlayerPrefs.GetInt(Enums.StorageKey.TutorialAlreadySeen.ToString()) & 1) == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            case Enums.TutorialAlreadySeen.TutoMissile:
                if ((PlayerPrefs.GetInt(Enums.StorageKey.TutorialAlreadySeen.ToString()) & 2) == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            case Enums.TutorialAlreadySeen.TutoMissileGuided:
                if ((PlayerPrefs.GetInt(Enums.StorageKey.TutorialAlreadySeen.ToString()) & 4) == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            case Enums.TutorialAlreadySeen.TutoTrap:
                if ((PlayerPrefs.GetInt(Enums.StorageKey.TutorialAlreadySeen.ToString()) & 8) == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            case Enums.TutorialAlreadySeen.TutoCatDisguised:
                if ((PlayerPrefs.GetInt(Enums.StorageKey.TutorialAlreadySeen.ToString()) & 16) == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            case Enums.TutorialAlreadySeen.TutoZigZag:
                if ((PlayerPrefs.GetInt(Enums.StorageKey.TutorialAlreadySeen.ToString()) & 32) == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            default:
                throw new Exception("!!! ERRO !!! StorageManager - Tutorial não implementado");
        }
    }


    /// <summary>
    /// Uses the enum member's integer value directly as the mask. It agrees with the getter only
    /// while each member's value equals the bit the getter tests. Example with a stored mask of 5:
    /// setting with value 2 stores 7, and clearing value 4 stores 1. Other bits are kept because
    /// the whole mask is read first.
    /// </summary>
    public void SetTutorialAlreadySeen(bool state, Enums.TutorialAlreadySeen tutorialType)
    {
        int seenMask = PlayerPrefs.GetInt(Enums.StorageKey.TutorialAlreadySeen.ToString());

        if (state)
            PlayerPrefs.SetInt(Enums.StorageKey.TutorialAlreadySeen.ToString(), seenMask | (int)tutorialType);
        else
            PlayerPrefs.SetInt(Enums.StorageKey.TutorialAlreadySeen.ToString(), seenMask & ~((int)tutorialType));

        PlayerPrefs.Save();
    }
    #endregion

    #region CoinType METHODS (Personagens ja comprados pelo player na Loja)
    public int GetCoinTypeState()
    {
        return PlayerPrefs.GetInt( Enums.StorageKey.CoinType.ToString() );
    }
    
    /// <summary>
    /// Accepts 0 to 5. Values outside that range are logged and not stored.
    /// </summary>
    public void SetCoinTypeState(int state)
    {
        if(state >= 0 && state <= 5)
        {
            PlayerPrefs.SetInt( Enums.StorageKey.CoinType.ToString(), state );
            PlayerPrefs.Save();
        }
        else
        {
            Debug.Log("!!! ERRO !!! StorageManager - Estado errado = " + state);
        }
    }
    #endregion

    #region Power METHODS
	public int GetSurvivalState()
	{
		return PlayerPrefs.GetInt( Enums.StorageKey.Survival.ToString() );
	}

	/// <summary>
	/// The 0 to 1 range check is the same as the binary check used elsewhere.
	/// </summary>
	public void SetSurvivalState(int state)
	{
		if(state >= 0 && state <= 1)
		{
			PlayerPrefs.SetInt( Enums.StorageKey.Survival.ToString(), state );
			PlayerPrefs.Save();
		}
		else
		{
			Debug.Log("!!! ERRO !!! StorageManager - Estado errado = " + state);
		}
	}

	public int GetPowerGoldenCatState()
	{
		return PlayerPrefs.GetInt( Enums.StorageKey.PowerGoldenCat.ToString() );
	}
	
	/// <summary>
	/// Power states accept levels 0 to 5, like SetCoinTypeState. Awake seeds 0.
	/// </summary>
	public void SetPowerGoldenCatState(int state)
	{
		if(state >= 0 && state <= 5)
		{
			PlayerPrefs.SetInt( Enums.StorageKey.PowerGoldenCat.ToString(), state );
			PlayerPrefs.Save();
		}
		else
		{
			Debug.Log("!!! ERRO !!! StorageManager - Estado errado = " + state);
		}
	}


	public int GetPowerSuperMouseState()
	{
		return PlayerPrefs.GetInt( Enums.StorageKey.PowerSuperMouse.ToString() );
	}

	public void SetPowerSuperMouseState(int state)
	{
		if(state >= 0 && state <= 5)
		{
			PlayerPrefs.SetInt( Enums.StorageKey.PowerSuperMouse.ToString(), state );
			PlayerPrefs.Save();
		}
		else
		{
			Debug.Log("!!! ERRO !!! StorageManager - Estado errado = " + state);
		}
	}

	public int GetPowerCatFrenzyState()
	{
        return PlayerPrefs.GetInt( Enums.StorageKey.PowerCatFrenzy.ToString() );
	}
	
	public void SetPowerCatFrenzyState(int state)
	{
		if(state >= 0 && state <= 5)
		{
            PlayerPrefs.SetInt( Enums.StorageKey.PowerCatFrenzy.ToString(), state );
            PlayerPrefs.Save();
		}
		else
		{
			Debug.Log("!!! ERRO !!! StorageManager - Estado errado = " + state);
		}
	}


	public int GetHardcoreActiveState()
	{
		return PlayerPrefs.GetInt( Enums.StorageKey.HardcoreActive.ToString() );
	}
	
	/// <summary>
	/// A separate key from HardcoreMode, with its own binary check and a first-launch value of 0.
	/// </summary>
	public void SetHardcoreActiveState(int state)
	{
		if(state == 0 || state == 1)
		{
            PlayerPrefs.SetInt( Enums.StorageKey.HardcoreActive.ToString(), state );
            PlayerPrefs.Save();
		}
		else
		{
			Debug.Log("!!! ERRO !!! StorageManager - Estado errado = " + state);
		}
	}
    #endregion
    
    #region Atomic METHODS
    public int GetAmountAtomic()
    {
        return PlayerPrefs.GetInt(Enums.StorageKey.Atomic.ToString());
    }

    public void SetAmountAtomic(int amount)
    {
        PlayerPrefs.SetInt(Enums.StorageKey.Atomic.ToString(), amount);
        PlayerPrefs.Save();
    }
    #endregion

    #region Rate METHODS
    public int GetRateState()
    {
        return PlayerPrefs.GetInt(Enums.StorageKey.Rated.ToString());
    }
    
    /// <summary>
    /// Awake seeds 0 on the first launch.
    /// </summary>
    public void SetRateState(int state)
    {
        if (state == 0 || state == 1)
        {
            PlayerPrefs.SetInt(Enums.StorageKey.Rated.ToString(), state);

            PlayerPrefs.Save();
        }
        else
        {
            Debug.Log("!!! ERRO !!! StorageManager - Estado errado = " + state);
        }
    }
    #endregion

    #region TenDynamites METHODS
    public int Get10DynamitesState()
    {
        return PlayerPrefs.GetInt(Enums.StorageKey.Got10dynamites.ToString());
    }

    /// <summary>
    /// Binary flag seeded to 0 on the first launch.
    /// </summary>
    public void Set10DynamitesState(int state)
    {
        if (state == 0 || state == 1)
        {
            PlayerPrefs.SetInt(Enums.StorageKey.Got10dynamites.ToString(), state);
            PlayerPrefs.Save();
        }
        else
        {
            Debug.Log("!!! ERRO !!! StorageManager - Estado errado = " + state);
        }
    }
    #endregion

    #region Weapons METHODS 
    // Sword
    public int GetWeaponSwordState()
    {
        return PlayerPrefs.GetInt(Enums.StorageKey.WeaponSword.ToString());
    }

    /// <summary>
    /// The sword state accepts 0 to 3. Anything else is logged and not stored.
    /// </summary>
    public void SetWeaponSwordState(int state)
    {
        if (state >= 0 && state <= 3)
        {
            PlayerPrefs.SetInt(Enums.StorageKey.WeaponSword.ToString(), state);
            PlayerPrefs.Save();
        }
        else
        {
            Debug.Log("!!! ERRO !!! StorageManager - Estado errado = " + state);
        }
    }

    // Cannon
    public int GetAmountCannon()
    {
        return PlayerPrefs.GetInt(Enums.StorageKey.WeaponCannon.ToString());
    }

    /// <summary>
    /// Despite the parameter name, this stores the cannon count without a range check.
    /// </summary>
    public void SetAmountCannon(int state)
    {
        PlayerPrefs.SetInt(Enums.StorageKey.WeaponCannon.ToString(), state);
        PlayerPrefs.Save();
    }
    #endregion

	#region Missions METHODS
	/// <summary>
	/// Returns the raw comma-separated list. It is empty after the first launch.
	/// </summary>
	public string GetMissionsState()
	{
        return PlayerPrefs.GetString( Enums.StorageKey.Missions.ToString() );
	}

	/// <summary>
	/// Splits on commas on every call. An empty stored string yields a single empty entry at index
	/// 0. An index at or past the entry count throws IndexOutOfRangeException.
	/// </summary>
	public string GetMissionsState(int index)
	{
		return this.GetMissionsState().Split(',')[index];
	}

	/// <summary>
	/// Replaces the whole list. An entry containing a comma is read back as two entries by the
	/// indexed overloads.
	/// </summary>
	public void SetMissionsState(string state)
	{
		PlayerPrefs.SetString( Enums.StorageKey.Missions.ToString(), state );
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Can only replace an existing entry, because the array length comes from the split. Example:
	/// with "a,b,c" stored, index 1 and state "x" store "a,x,c".
	/// </summary>
	public void SetMissionsState(string state, int index)
	{
		// converte a string em array de missoes
		string[] missions = this.GetMissionsState().Split(',');
		
		// altera as missoes
		missions[index] = state;
		
		// salva as missoes
		this.SetMissionsState( string.Join(",", missions) );
	}

	public int GetMissionsLevel()
	{
        return PlayerPrefs.GetInt(Enums.StorageKey.MissionsLevel.ToString());
	}

	/// <summary>
	/// Stored without a range check. Awake seeds 0.
	/// </summary>
	public void SetMissionsLevel(int state)
	{
		PlayerPrefs.SetInt( Enums.StorageKey.MissionsLevel.ToString(), state );
		PlayerPrefs.Save();
	}
	#endregion

	#region FirstTimePlayed METHODS
	public int GetFirstTimePlayed()
	{
        return PlayerPrefs.GetInt(Enums.StorageKey.FirstTimePlayed.ToString());
	}
	
	/// <summary>
	/// Awake seeds 1 on the first launch.
	/// </summary>
	public void SetFirstTimePlayed(int state)
	{
		if(state == 0 || state == 1)
		{
            PlayerPrefs.SetInt(Enums.StorageKey.FirstTimePlayed.ToString(), state);
			PlayerPrefs.Save();
		}
		else
		{
			Debug.Log("!!! ERRO !!! StorageManager - Estado errado = " + state);
		}
	}
	#endregion

    #region ReceivedIncentivize METHODS
	
    public int GetReceivedIncentivize()
	{
        return PlayerPrefs.GetInt(Enums.StorageKey.ReceivedIncentivize.ToString());
	}
	
	/// <summary>
	/// Binary flag seeded to 0 on the first launch.
	/// </summary>
	public void SetReceivedIncentivize(int state)
	{
		if(state == 0 || state == 1)
		{
            PlayerPrefs.SetInt(Enums.StorageKey.ReceivedIncentivize.ToString(), state);
			PlayerPrefs.Save();
		}
		else
		{
			Debug.Log("!!! ERRO !!! StorageManager - Estado errado = " + state);
		}
	}
    #endregion


	#region PushNotifications METHODS
	public int GetPushNotificationsState()
	{
        return PlayerPrefs.GetInt(Enums.StorageKey.PushNotifications.ToString());
	}
	
	/// <summary>
	/// Binary flag seeded to 0 on the first launch.
	/// </summary>
	public void SetPushNotificationsState(int state)
	{
		if(state == 0 || state == 1)
		{
            PlayerPrefs.SetInt(Enums.StorageKey.PushNotifications.ToString(), state);
			PlayerPrefs.Save();
		}
		else
		{
			Debug.Log("!!! ERRO !!! StorageManager - Estado errado = " + state);
		}
	}
	#endregion

    #region Got10Cannons METHODS
    public int Get10CannonsState()
    {
        return PlayerPrefs.GetInt(Enums.StorageKey.Got10cannons.ToString());
    }

    /// <summary>
    /// Binary flag seeded to 0 on the first launch.
    /// </summary>
    public void Set10CannonsState(int state)
    {
        if (state == 0 || state == 1)
        {
            PlayerPrefs.SetInt(Enums.StorageKey.Got10cannons.ToString(), state);
            PlayerPrefs.Save();
        }
        else
        {
            Debug.Log("!!! ERRO !!! StorageManager - Estado errado = " + state);
        }
    }
    #endregion

    #region AmountOfPlays METHODS
    
    public int GetAmountOfPlays() 
    {
        return PlayerPrefs.GetInt(Enums.StorageKey.AmountOfPlays.ToString());
    }
    
    /// <summary>
    /// Overwrites the count with any value. Awake uses it to reset the count to 0.
    /// </summary>
    public void SetAmountOfPlays(int amount) 
    {
        PlayerPrefs.SetInt(Enums.StorageKey.AmountOfPlays.ToString(), amount);
        PlayerPrefs.Save();
    }

	/// <summary>
	/// Increments the stored count by one. A missing key reads 0, so the first call stores 1.
	/// </summary>
	public void SetAmountOfPlays()
	{
		PlayerPrefs.SetInt(Enums.StorageKey.AmountOfPlays.ToString(), this.GetAmountOfPlays() + 1);
		PlayerPrefs.Save();
	}
    #endregion
}
