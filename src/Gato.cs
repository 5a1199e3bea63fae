/*
 * Drives one pooled cat enemy. While state is Subindo, Update moves it up and, at set heights,
 * adds it once to SpawnManager's VehiclesToAim, tells the parent Grupo once that it passed the
 * line, and keeps a pooled warning signal above it. Past POS_Y_LIMIT_UP, DestroyWhenReachTop may
 * cost a life. The kill methods score the cat, spawn an explosion, update kill missions and pool
 * it, and most of them also pay coins under the golden cat power. InitializaVars clears the
 * per-use flags and refreshes the sprite through ChangeSprite.
 */
using UnityEngine;

public class Gato : Veiculo 
{
	/// <summary>
	/// Every ChangeSprite call hides it, and only a plain cat clone shows it again, and only while
	/// the cached pumpkin zombie option is on.
	/// </summary>
	public GameObject		PumpkinHead;

	/// <summary>
	/// World height above which Update fetches the warning signal; Start sets it to 0.
	/// </summary>
	private float 			PosYWarningMessage;
	
	/// <summary>
	/// Pooled warning object that follows the cat. It is null until one is fetched for the current
	/// use, and each path that removes the cat returns it to the pool.
	/// </summary>
	private GameObject		warningSignal;
	private tk2dAnimatedSprite	warningAnimSprite;
	
	/// <summary>
	/// Both are found by name in Start. ChangeSprite dereferences them, so it throws if either
	/// child is missing.
	/// </summary>
	private GameObject		JetpackNormal;
	private GameObject		JetpackGold;
	
	private bool			alreadyAddToAimList;

	#region Start/Reset Functions
	public override void Start()
	{
		Util.AssertTrue(PumpkinHead != null, "PumpkinHead must be assigned");

		// Only direct children are scanned. A coca or a lemon jetpack both count as the normal
		// one, and if several match, the last one found wins.
		foreach	( Transform child in transform )
		{
			if(child.name == Strings.ObjectNames.JETPACK_COCA || child.name == Strings.ObjectNames.JETPACK_LEMON)
			{
				JetpackNormal = child.gameObject;
			}
			else if(child.name == Strings.ObjectNames.JETPACK_GOLD)
			{
				JetpackGold = child.gameObject;
			}
		}

		base.Start();

		// Set after base.Start, so the cat constant replaces any speed assigned there.
		Speed = Constantes.SPEED_CAT;
		PosYWarningMessage = 0f;
		
		BoxCollider collider = myTransform.GetComponent<BoxCollider>();
		collider.size   = Constantes.BOX_SIZE_CAT;
		collider.center = Constantes.BOX_CENTER_CAT;
	}
	
	/// <summary>
	/// Drops the previous warning signal reference without pooling it, allows one new aim-list
	/// entry and reapplies the sprite for the powers active now.
	/// </summary>
	public override void InitializaVars()
	{
		base.InitializaVars();
		
		warningSignal   = null;
		warningAnimSprite = null;
		alreadyAddToAimList = false;
		ChangeSprite();
	}
	#endregion

	public override void Update() 
	{
		if(state == Enums.VeiculoStateType.Subindo)//movimenta o veiculo
		{
			// Distance per frame scales with the difficulty. With Speed 2, Dificuldade 1.5 and a
			// 0.02 s frame, the cat rises 0.06 units.
			float dist = Speed * Dificuldade * Time.deltaTime;
			
			myTransform.Translate(Vector3.up * dist);		
		
			if(!alreadyAddToAimList)
			{
				// This test uses the height local to the parent group, while the line, warning and
				// top tests use world height.
				if(myTransform.localPosition.y > Constantes.POS_Y_TO_AIM)
				{
					alreadyAddToAimList = true;
					SpawnManager.Instance.VehiclesToAim.Add(gameObject);
				}
			}
		
			// alreadyCrossLine makes sure the parent group is told only once per cat, because each
			// call lowers its count of occupied slots.
			if(myTransform.position.y > Constantes.POS_Y_LIBERA_SLOT && !alreadyCrossLine)
			{
				alreadyCrossLine = true;
			
				myTransform.parent.GetComponent<Grupo>().veiculo_PassouDaLinha();
			}
		
			//warning da proximidade do gato
			if(!SceneProperties.Instance.IsPowerGoldenCatActive && Util.gameType != Enums.GameType.Kid)
			{
				// The signal is not moved in the frame it is fetched. From the next frame it sits
				// 0.5 above the cat and slightly nearer on z. Under the golden power or in Kid
				// mode it stops following.
				if(myTransform.position.y > PosYWarningMessage && warningSignal == null)
				{
					warningSignal = SpawnManager.Instance.InstantiateObjectFromPool(Strings.ObjectNames.WARNING_SIGNAL);
					warningAnimSprite = warningSignal.GetComponent<tk2dAnimatedSprite>();
					warningAnimSprite.Play(Strings.AnimationNames.WARNING_NEAR);
				}
				else if(warningSignal != null)
				{
					warningSignal.transform.position = new Vector3(myTransform.position.x, myTransform.position.y + 0.5f, myTransform.position.z - 0.05f);
				}
			}
			
			if(myTransform.position.y > Constantes.POS_Y_LIMIT_UP)
			{
				DestroyWhenReachTop();
			}
		}
	}
	
	#region Destroyer Methods
	/// <summary>
	/// Under the golden cat power or in Kid mode, the cat is only pooled. Otherwise the tutorial
	/// steps, the life and streak change, and an onomatopoeia run first.
	/// </summary>
	protected override void DestroyWhenReachTop()
	{
		StorageManager Storage = StorageManager.Instance;
		TutorialManager tutorial = TutorialManager.Instance;
		SceneProperties Scene = SceneProperties.Instance;
		
		if(!Scene.IsPowerGoldenCatActive && Util.gameType != Enums.GameType.Kid)
		{
			if(myTransform.name == Strings.ObjectNames.CAT_CLONE)
			{
				// An escape while this tutorial is in progress resets its kill counter to 0. Only
				// with more than one life left does it show the message, drop a LIFE prefab 1
				// above and 4 nearer on z, and mark the tutorial seen.
				if(Storage.GetTutorialCatMouseState() == (int)Enums.TutorialCondition.InProgress)
				{
					tutorial.AmountCondCat = 0;
					if(Scene.amountOfLives > 1)
					{
						tutorial.ShowMessageBox(Strings.TutorialMessages.MESSAGE_CAT);
					
						GameObject go = (GameObject)Instantiate(Resources.Load(Strings.ObjectNames.LIFE, typeof(GameObject)), new Vector3(myTransform.position.x,myTransform.position.y + 1.0f,myTransform.position.z - 4.0f),Quaternion.identity);
						
						Storage.SetTutorialAlreadySeen(true, Enums.TutorialAlreadySeen.TutoCatMouse);
					}
				}
			}
			// Same handling for the disguised cat clone, with its own counter, message and seen
			// flag.
			if(myTransform.name == Strings.ObjectNames.CAT_DISGUISED_CLONE)
			{
				if(Storage.GetTutorialCatDisguisedState() == (int)Enums.TutorialCondition.InProgress)
				{
					tutorial.AmountCondCatDisguised = 0;
					if(Scene.amountOfLives > 1)
					{
						tutorial.ShowMessageBox(Strings.TutorialMessages.MESSAGE_CAT_DISGUISED);
					
						GameObject go = (GameObject)Instantiate(Resources.Load(Strings.ObjectNames.LIFE, typeof(GameObject)), new Vector3(myTransform.position.x,myTransform.position.y + 1.0f,myTransform.position.z - 4.0f), Quaternion.identity);
						
						Storage.SetTutorialAlreadySeen(true, Enums.TutorialAlreadySeen.TutoCatDisguised);
					}
				}
			}
			
			// ChangeLife(-1) and the broken-streak report run only while the cat is above
			// POS_Y_LIBERA_SLOT.
			if(myTransform.position.y > Constantes.POS_Y_LIBERA_SLOT)//triggerLinha
			{					
				Scene.ChangeLife(-1);
				
				Scene.OnStreakChanger(false, myTransform.position);
			}
			
			GameObject onomatopoeia = SpawnManager.Instance.InstantiateObjectFromPool(Strings.ObjectNames.AARGH);
			onomatopoeia.GetComponent<AarghOnomatopoeia>().PlayAnim();
			onomatopoeia.transform.position = new Vector3(myTransform.position.x, myTransform.position.y - 1.0f, myTransform.position.z - 0.2f);
		}
		
		// The warning signal is a separate pooled object, so it is returned here as well as the
		// cat.
		if(warningSignal != null)
		{
			Util.SendObjectToPool(warningSignal);
		}
		
		Util.SendToPool(gameObject);
	}
	
	/// <summary>
	/// While WaveManager waits for a tutorial event, Levels 2, 3 and 5 ignore the kill entirely,
	/// and Level 4 accepts it only from a missile. For example, Level 4 waiting with Missil false
	/// does nothing, and with Missil true it proceeds.
	/// </summary>
	public override void DestroyByTouch(bool Missil)
	{
		SceneProperties Scene = SceneProperties.Instance;
		SoundPlayer sndPlayer = SoundPlayer.Instance;
		
		if(WaveManager.Instance.Level != 4 || !WaveManager.Instance.waitingTutorialEvent || Missil)
		{
			if(WaveManager.Instance.Level != 3 || !WaveManager.Instance.waitingTutorialEvent)
			{
				if(WaveManager.Instance.Level != 2 || !WaveManager.Instance.waitingTutorialEvent)
				{
					if(WaveManager.Instance.Level != 5 || !WaveManager.Instance.waitingTutorialEvent)
					{
						// A tutorial group parent counts this kill toward restarting its stopped
						// children.
						if(myTransform.parent.GetComponent<GrupoTutorial>())
						{
							myTransform.parent.GetComponent<GrupoTutorial>().DecTrigger();
						}

						// Tutorial counters grow by clone name, and disguised kills also advance
						// the two bitten missions.
						if(myTransform.name == Strings.ObjectNames.CAT_CLONE)
						{
							TutorialManager.Instance.AmountCondCat++;
						}
						else if(myTransform.name == Strings.ObjectNames.CAT_DISGUISED_CLONE)
						{
							TutorialManager.Instance.AmountCondCatDisguised++;
							
							MissionManager.Instance.UpdateMission (Enums.Missions.Kill20Bitten);
							MissionManager.Instance.UpdateMission (Enums.Missions.Kill5Bitten);
						}

						if(warningSignal != null)
						{
							Util.SendObjectToPool(warningSignal);
						}
						
						Scene.AddAmountOfPoints(myTransform.position);
						
						// Pays AMOUNT_OF_COINS_GOLDEN_CAT coins, plays the golden sound, places
						// the fixed coin label above the cat at z - 4.2, then calls
						// WaitCoinTextDisappear.
						if(Scene.IsPowerGoldenCatActive)
						{
							Scene.CoinChanger(Constantes.AMOUNT_OF_COINS_GOLDEN_CAT);
							
							sndPlayer.PlaySound(Enums.SoundEffects.GoldenCat);
							
							Scene.coinText.text = "3$";
							Scene.coinText.Commit();
							
							Scene.coinGameObject.transform.position = new Vector3(myTransform.position.x, myTransform.position.y + 0.5f, myTransform.position.z - 4.2f);
							Scene.WaitCoinTextDisappear();
						}

						// Missile kills skip the cat sound, but they still play the golden sound
						// above.
						if(!Missil)
						{
							sndPlayer.PlaySound(Enums.SoundEffects.Cat);
						}
						
						GameObject explosion = SpawnManager.Instance.InstantiateObjectFromPool(Strings.AnimationNames.EXPLOSION_NORMAL);
						explosion.GetComponent<ExplosionNormal>().PlayAnim(true);
						explosion.transform.position = new Vector3(myTransform.position.x,myTransform.position.y + 0.2f,myTransform.position.z - 0.2f);
						
						MissionManager.Instance.UpdateMission (Enums.Missions.Kill100Zombies);
						MissionManager.Instance.UpdateMission (Enums.Missions.Kill500Zombies);
						MissionManager.Instance.UpdateMission (Enums.Missions.Kill50Zombies);
						
						// Pooling comes last, after every effect has read myTransform.position.
						Util.SendToPool(gameObject);
					}
				}
			}
		}
	}

	/// <summary>
	/// Works like an accepted DestroyByTouch, but without tutorial gating, the group trigger,
	/// tutorial counters, bitten missions or the cat sound.
	/// </summary>
	protected override void DestroyByAtomic()
	{
		SceneProperties Scene = SceneProperties.Instance;

		if(warningSignal != null)
		{
			Util.SendObjectToPool(warningSignal);
		}
		
		Scene.AddAmountOfPoints(myTransform.position);
		
		if(Scene.IsPowerGoldenCatActive)
		{
			Scene.CoinChanger(Constantes.AMOUNT_OF_COINS_GOLDEN_CAT);
			
			SoundPlayer.Instance.PlaySound(Enums.SoundEffects.GoldenCat);
			
			Scene.coinText.text = "3$";
			Scene.coinText.Commit();
			
			Scene.coinGameObject.transform.position = new Vector3(myTransform.position.x, myTransform.position.y + 0.5f, myTransform.position.z - 4.2f);
			Scene.WaitCoinTextDisappear();
		}
		
		GameObject explosion = SpawnManager.Instance.InstantiateObjectFromPool(Strings.AnimationNames.EXPLOSION_NORMAL);
		explosion.GetComponent<ExplosionNormal>().PlayAnim(true);
		explosion.transform.position = new Vector3(myTransform.position.x,myTransform.position.y + 0.2f,myTransform.position.z - 0.2f);
		
		MissionManager.Instance.UpdateMission (Enums.Missions.Kill100Zombies);
		MissionManager.Instance.UpdateMission (Enums.Missions.Kill500Zombies);
		MissionManager.Instance.UpdateMission (Enums.Missions.Kill50Zombies);
		
		Util.SendToPool(gameObject);
	}

	
	protected override void DestroyByLife()
	{
		DestroyByTouch(false);
	}

	/// <summary>
	/// Counts as a non-missile touch, so the Level 4 tutorial gate rejects it and the cat sound
	/// plays.
	/// </summary>
	public void DestroyedByMissileGuided()
	{
		DestroyByTouch(false);
	}
	
	/// <summary>
	/// Only swaps to the CatFrenzy sprite; the cat is neither scored nor pooled here.
	/// </summary>
	public override void DestroyByPowerFrenzyCat()
	{
		myTransform.GetComponent<tk2dSprite>().spriteId = myTransform.GetComponent<tk2dSprite>().GetSpriteIdByName("CatFrenzy");
	}
	#endregion
	
	/// <summary>
	/// The golden power takes precedence, then frenzy, then the clone name. Any name other than
	/// CAT_CLONE gets the disguised sprite.
	/// </summary>
	public void ChangeSprite()
	{
		PumpkinHead.SetActiveRecursively(false);

		if(SceneProperties.Instance.IsPowerGoldenCatActive)
		{
			myTransform.GetComponent<tk2dSprite>().spriteId = myTransform.GetComponent<tk2dSprite>().GetSpriteIdByName("GoldenCat");
			// Only the normal jetpack object itself is deactivated, while the gold one is turned
			// on with all its children.
			JetpackNormal.active = false;
			JetpackGold.SetActiveRecursively(true);
		}
		else if(SceneProperties.Instance.IsPowerCatFrenzyActive)
		{
			myTransform.GetComponent<tk2dSprite>().spriteId = myTransform.GetComponent<tk2dSprite>().GetSpriteIdByName("CatFrenzy");
			JetpackNormal.active = true;
			JetpackGold.SetActiveRecursively(false);		
		}
		else
		{
			if(myTransform.gameObject.name == Strings.ObjectNames.CAT_CLONE)
			{
				myTransform.GetComponent<tk2dSprite>().spriteId = myTransform.GetComponent<tk2dSprite>().GetSpriteIdByName("Cat");
				
				JetpackNormal.active = true;
				JetpackGold.SetActiveRecursively(false);
				
				if(StorageManager.Instance.CachedPumpkinZombieActive)
				{
					PumpkinHead.SetActiveRecursively(true);
				}
			}
			else
			{	
				myTransform.GetComponent<tk2dSprite>().spriteId = myTransform.GetComponent<tk2dSprite>().GetSpriteIdByName("CatDisguised");

				JetpackNormal.active = true;
				JetpackGold.SetActiveRecursively(false);
			}
		}
	}
	
	/// <summary>
	/// Sword missions update on every call. In the Level 2 tutorial wait the cat dies here without
	/// golden coins, and the parent must have a GrupoTutorial. In the Level 0 wait the hit is
	/// ignored. Otherwise it falls back to DestroyByTouch and its gating.
	/// </summary>
	protected override void DestroyBySword()
	{
		MissionManager.Instance.UpdateMission (Enums.Missions.Kill100UsingSword);
		MissionManager.Instance.UpdateMission (Enums.Missions.Kill200UsingSword);
		if(WaveManager.Instance.Level == 2 && WaveManager.Instance.waitingTutorialEvent)
		{//fase2, espada
			TutorialManager.Instance.AmountCondSword++;
			myTransform.parent.GetComponent<GrupoTutorial>().DecTrigger();
			
			if(myTransform.name == Strings.ObjectNames.CAT_CLONE)
			{
				TutorialManager.Instance.AmountCondCat++;
			}
			else if(myTransform.name == Strings.ObjectNames.CAT_DISGUISED_CLONE)
			{
				TutorialManager.Instance.AmountCondCatDisguised++;
				
				MissionManager.Instance.UpdateMission (Enums.Missions.Kill20Bitten);
				MissionManager.Instance.UpdateMission (Enums.Missions.Kill5Bitten);
			}
			
			if(warningSignal != null)
			{
				Util.SendObjectToPool(warningSignal);
			}
			
			SceneProperties.Instance.AddAmountOfPoints(myTransform.position);

			SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Cat);
			
			GameObject explosion = SpawnManager.Instance.InstantiateObjectFromPool(Strings.AnimationNames.EXPLOSION_NORMAL);
			explosion.GetComponent<ExplosionNormal>().PlayAnim(true);
			explosion.transform.position = new Vector3(myTransform.position.x,myTransform.position.y + 0.2f,myTransform.position.z - 0.2f);
			
			MissionManager.Instance.UpdateMission (Enums.Missions.Kill100Zombies);
			MissionManager.Instance.UpdateMission (Enums.Missions.Kill500Zombies);
			MissionManager.Instance.UpdateMission (Enums.Missions.Kill50Zombies);
			
			Util.SendToPool(gameObject);
		}
		else if(WaveManager.Instance.waitingTutorialEvent && WaveManager.Instance.Level == 0)
		{
			//n faz nada, na tutorial
		}
		else
		{
			DestroyByTouch(false);
		}
	}

	/// <summary>
	/// Skips DestroyByTouch's tutorial gating and always plays the cat sound, even together with
	/// the golden sound.
	/// </summary>
	protected override void DestroyByCannon()
	{
		SceneProperties Scene = SceneProperties.Instance;
		
		MissionManager.Instance.UpdateMission (Enums.Missions.Kill100UsingCannon);
		MissionManager.Instance.UpdateMission (Enums.Missions.Kill40UsingCannon);

		if(myTransform.parent.GetComponent<GrupoTutorial>())
		{
			myTransform.parent.GetComponent<GrupoTutorial>().DecTrigger();
		}
		if(myTransform.name == Strings.ObjectNames.CAT_CLONE)
		{
			TutorialManager.Instance.AmountCondCat++;
		}
		else if(myTransform.name == Strings.ObjectNames.CAT_DISGUISED_CLONE)
		{
			TutorialManager.Instance.AmountCondCatDisguised++;
			
			MissionManager.Instance.UpdateMission (Enums.Missions.Kill20Bitten);
			MissionManager.Instance.UpdateMission (Enums.Missions.Kill5Bitten);
		}
		
		if(warningSignal != null)
		{
			Util.SendObjectToPool(warningSignal);
		}
		
		Scene.AddAmountOfPoints(myTransform.position);
		
		if(Scene.IsPowerGoldenCatActive)
		{
			Scene.CoinChanger(Constantes.AMOUNT_OF_COINS_GOLDEN_CAT);
			
			SoundPlayer.Instance.PlaySound(Enums.SoundEffects.GoldenCat);
			
			Scene.coinText.text = "3$";
			Scene.coinText.Commit();
			
			Scene.coinGameObject.transform.position = new Vector3(myTransform.position.x, myTransform.position.y + 0.5f, myTransform.position.z - 4.2f);
			Scene.WaitCoinTextDisappear();
		}
		
		SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Cat);
		
		GameObject explosion = SpawnManager.Instance.InstantiateObjectFromPool(Strings.AnimationNames.EXPLOSION_NORMAL);
		explosion.GetComponent<ExplosionNormal>().PlayAnim(true);
		explosion.transform.position = new Vector3(myTransform.position.x,myTransform.position.y + 0.2f,myTransform.position.z - 0.2f);
		
		MissionManager.Instance.UpdateMission (Enums.Missions.Kill100Zombies);
		MissionManager.Instance.UpdateMission (Enums.Missions.Kill500Zombies);
		MissionManager.Instance.UpdateMission (Enums.Missions.Kill50Zombies);
		
		Util.SendToPool(gameObject);
	}
	
	protected override void DestroyByBomb()
	{
		DestroyByTouch(false);	
	}
}
