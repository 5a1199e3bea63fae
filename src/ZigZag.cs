/*
 * Vehicle that rises up the screen while weaving sideways between random x targets. Each reuse
 * runs InitializaVars, which resets per-life state and starts the GetNextPosX coroutine. Update
 * moves the vehicle up and sideways while Subindo, or only sideways while Parado during a tutorial
 * wait. Update also handles aim-list registration, slot release, the warning sign and reaching the
 * top. The destroy methods award points, coins, sound, explosion and mission progress, then return
 * the object and any warning sign it owns to the pool.
 */
#define UNITY_DEBUG

using UnityEngine;
using System.Collections;

public class ZigZag : Veiculo 
{
	#region CONST/STATIC VARS

	/// <summary>
	/// Sideways speed factor; each frame's x step is CalculateMoveX times this times deltaTime.
	/// </summary>
	public const float SPEED_X = 5.0f;
	/// <summary>
	/// Seconds of pause before each new sideways target is picked.
	/// </summary>
	public const float TIME_TO_CHANGE_POS_X = 0.6f;
	/// <summary>
	/// Targets are drawn uniformly from world x -0.7 to 0.7.
	/// </summary>
	public const float POS_X_LEFT = -0.7f;
	public const float POS_X_RIGHT = 0.7f;

	#endregion // CONST/STATIC VARS

	#region MEMBER VARS

	/// <summary>
	/// Start sets this to 0, so the warning sign appears once world y passes 0.
	/// </summary>
	private float PosYWarningMessage;
	private GameObject warningSignal;
    private tk2dAnimatedSprite warningAnimSprite;
	private GameObject JetpackNormal;
	private GameObject JetpackGold;
	
	/// <summary>
	/// True, also on each reuse, so no sideways movement happens until the GetNextPosX coroutine
	/// started in InitializaVars has picked a target.
	/// </summary>
	private bool calculatingNextPos = true;
	private float posXToGo;
	/// <summary>
	/// Holds the sign of the target relative to x when the target was picked; IsCloseToNextPos uses
	/// it to detect passing the target.
	/// </summary>
	private int direction = 1;
	/// <summary>
	/// Ensures the vehicle is added to VehiclesToAim only once per life.
	/// </summary>
	private bool alreadyAddToAimList;

	#endregion // MEMBER VARS

	#region METHODS

	public override void Start()
	{
		// Finds the jetpack children by name; ChangeSprite dereferences both, so each must exist.
		foreach(Transform child in transform)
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
		// Set after base.Start, so this speed replaces any value the base assigns.
		Speed = Constantes.SPEED_ZIGZAG;
		PosYWarningMessage = 0.0f;
	}
	
	public override void InitializaVars()
	{
		base.InitializaVars();

		// Per-life state is reset here because pooled instances are reused.
		this.warningSignal = null;
        this.warningAnimSprite = null;
		this.alreadyAddToAimList = false;
		
		ChangeSprite();
		// Set before the coroutine starts so Update does no sideways movement until a new target
		// exists.
		this.calculatingNextPos = true;
        StartCoroutine(GetNextPosX());
		
		// The collider is resized on every reuse.
		BoxCollider bc = myTransform.GetComponent<BoxCollider>();
		bc.size = Constantes.BOX_SIZE_ZIGZAG;
		bc.center = Constantes.BOX_CENTER_ZIGZAG;
	}

	public override void Update()
	{
		if(state == Enums.VeiculoStateType.Subindo)
		{
			// Vertical step grows with Speed, Dificuldade and frame time.
			float deltaY = Speed * Dificuldade * Time.deltaTime;
			float deltaX = 0.0f;
			
			if(calculatingNextPos == false)
			{
				// Once the target is passed, sideways motion stops until GetNextPosX picks a new
				// one. Example: target 0.3 picked at x 0.1 gives direction 1, and this turns true
				// when x goes above 0.3.
				if(IsCloseToNextPos())
				{
					calculatingNextPos = true;
					StartCoroutine(GetNextPosX());
				}
				else
				{
					// Example: x 0.1, target 0.3 gives 0.2 * 5 = 1 unit per second. Inside 0.1 of
					// the target the floor keeps it at 0.5, so the vehicle still passes the
					// target.
					deltaX = CalculateMoveX() * Time.deltaTime * ZigZag.SPEED_X;
				}
			}
			
			myTransform.Translate(Vector3.up * deltaY + Vector3.right * deltaX);

            // mira em outros veiculos
			if(alreadyAddToAimList == false)
			{
				// Uses local y here, while the other thresholds use world y.
				if(myTransform.localPosition.y > Constantes.POS_Y_TO_AIM) 
				{
					alreadyAddToAimList = true;
					SpawnManager.Instance.VehiclesToAim.Add(this.gameObject);
				}
			}
			
			// alreadyCrossLine makes the group notification happen once per life.
			if(myTransform.position.y > Constantes.POS_Y_LIBERA_SLOT && alreadyCrossLine == false)
			{
				alreadyCrossLine = true;
				myTransform.parent.GetComponent<Grupo>().veiculo_PassouDaLinha();
			}
			
			// No warning sign under the golden cat power, in Kid mode or during a tutorial wait.
			if(SceneProperties.Instance.IsPowerGoldenCatActive == false && Util.gameType != Enums.GameType.Kid && !WaveManager.Instance.waitingTutorialEvent)
			{
				// The sign is created on one frame and follows the vehicle from the next.
				if(myTransform.position.y > PosYWarningMessage && this.warningSignal == null)
				{
					warningSignal = SpawnManager.Instance.InstantiateObjectFromPool(Strings.ObjectNames.WARNING_SIGNAL);
                    warningAnimSprite = warningSignal.GetComponent<tk2dAnimatedSprite>();
                    warningAnimSprite.Play(Strings.AnimationNames.WARNING_NEAR);
				}
				else if(this.warningSignal != null)
				{
					// o sinal deve acompanhar o carro
					warningSignal.transform.position = new Vector3(myTransform.position.x, myTransform.position.y + 0.5f, myTransform.position.z - 0.05f);
				}
			}
			
			// Above the top limit the vehicle leaves play through DestroyWhenReachTop.
			if(myTransform.position.y > Constantes.POS_Y_LIMIT_UP) // passou da tela!
			{
				DestroyWhenReachTop();
			}
		}
		else if(state == Enums.VeiculoStateType.Parado && WaveManager.Instance.waitingTutorialEvent)
		{
			// During a tutorial wait the vehicle keeps weaving in place, using the same target
			// logic without vertical movement.
			float deltaX = 0.0f;
			if(calculatingNextPos == false)
			{
				if(IsCloseToNextPos())
				{
					calculatingNextPos = true;
					StartCoroutine(GetNextPosX());
				}
				else
				{
					deltaX = CalculateMoveX() * Time.deltaTime * ZigZag.SPEED_X;
				}
			}
			
			myTransform.Translate(Vector3.right * deltaX);
		}
	}

	protected override void DestroyWhenReachTop()
	{
		StorageManager storage = StorageManager.Instance;
		TutorialManager tutorialManager = TutorialManager.Instance;
		SceneProperties sceneProperties = SceneProperties.Instance;
		
		// Penalties and the tutorial are skipped under golden cat and in Kid mode; warning cleanup
		// and the pool return still happen.
		if(sceneProperties.IsPowerGoldenCatActive == false && Util.gameType != Enums.GameType.Kid)
		{
			// Applies only to the tutorial clone while the ZigZag tutorial is in its Clonado
			// state.
			if(myTransform.name == Strings.ObjectNames.ZIGZAG_CLONE && storage.GetTutorialZigZagState() == (int) Enums.TutorialStates.Clonado)
			{
				// Clears the clone kill count that DestroyByTouch increments.
				tutorialManager.AmountCondZigZag = 0; // dou um reset nele
				
				// The message and a life pickup are given only when more than one life remains,
				// and only then is the tutorial marked as seen.
				if(sceneProperties.amountOfLives > 1)
				{
					tutorialManager.ShowMessageBox(Strings.TutorialMessages.MESSAGE_ZIGZAG);
					
					// The pickup spawns one unit above the vehicle, offset by -4 in z.
					GameObject obj = (GameObject) Instantiate(Resources.Load(Strings.ObjectNames.LIFE, typeof(GameObject)), new Vector3(myTransform.position.x, myTransform.position.y + 1, myTransform.position.z - 4.0f), Quaternion.identity);
					storage.SetTutorialAlreadySeen(true, Enums.TutorialAlreadySeen.TutoZigZag); // seta para eu nao ver mais
				}
			}
			
			// Life and streak are lost only when y is above POS_Y_LIBERA_SLOT.
			if(myTransform.position.y > Constantes.POS_Y_LIBERA_SLOT)
			{
				sceneProperties.ChangeLife(-1);
				sceneProperties.OnStreakChanger(false, myTransform.position); // reset da streak
			}
			
			// Aargh!!
			GameObject objAargh = SpawnManager.Instance.InstantiateObjectFromPool(Strings.ObjectNames.AARGH);
			objAargh.GetComponent<AarghOnomatopoeia>().PlayAnim();
			objAargh.transform.position = new Vector3(myTransform.position.x, myTransform.position.y - 1.0f, myTransform.position.z - 0.2f);
		}
		
		if(this.warningSignal != null)
		{
			Util.SendObjectToPool(this.warningSignal);
		}
		
		// Returned to the pool last, after every use of its transform.
		Util.SendToPool(this.gameObject);
	}

	public override void DestroyByTouch(bool Missil)
	{
		SceneProperties scenePropInstance = SceneProperties.Instance;
		SoundPlayer soundInstance = SoundPlayer.Instance;

		if(myTransform.parent.GetComponent<GrupoTutorial>())
		{
			// Counts this kill toward the tutorial group's trigger.
			myTransform.parent.GetComponent<GrupoTutorial>().DecTrigger();
		}
		
		// conta condicao do clone
		if(myTransform.name == Strings.ObjectNames.ZIGZAG_CLONE)
		{
			// Counts tutorial clone kills; DestroyWhenReachTop resets this to 0.
			TutorialManager.Instance.AmountCondZigZag++;
		}
		
		if(this.warningSignal != null)
		{
			Util.SendObjectToPool(this.warningSignal);
		}
				
		scenePropInstance.AddAmountOfPoints(this.myTransform.position);
		
		// Under golden cat each kill also grants coins and shows floating "3$" text at the
		// vehicle.
		if(scenePropInstance.IsPowerGoldenCatActive)
		{
			scenePropInstance.CoinChanger(Constantes.AMOUNT_OF_COINS_GOLDEN_CAT);
			soundInstance.PlaySound(Enums.SoundEffects.GoldenCat);
			scenePropInstance.coinText.text = "3$";
			scenePropInstance.coinText.Commit();
			scenePropInstance.coinGameObject.transform.position = new Vector3(this.myTransform.position.x, this.myTransform.position.y + 0.5f, this.myTransform.position.z - 4.2f);
			scenePropInstance.WaitCoinTextDisappear();
		}
		
		// A missile kill skips the ZigZag sound.
		if(!Missil)
		{
			soundInstance.PlaySound(Enums.SoundEffects.ZigZag);
		}
		
		// Explosao
		GameObject obj = SpawnManager.Instance.InstantiateObjectFromPool(Strings.AnimationNames.EXPLOSION_NORMAL);
		obj.GetComponent<ExplosionNormal>().PlayAnim(true);
		obj.transform.position = new Vector3(myTransform.position.x, myTransform.position.y + 0.2f, myTransform.position.z - 0.2f);
		
		// atualiza quests
		MissionManager.Instance.UpdateMission(Enums.Missions.Kill100Zombies);
		MissionManager.Instance.UpdateMission(Enums.Missions.Kill500Zombies);
		MissionManager.Instance.UpdateMission(Enums.Missions.Kill50Zombies);
		// Touch-based kills also count toward the ZigZag-specific missions.
		MissionManager.Instance.UpdateMission(Enums.Missions.Kill50Zigzag);
		MissionManager.Instance.UpdateMission(Enums.Missions.Kill100Zigzag);
		MissionManager.Instance.UpdateMission(Enums.Missions.Kill200Zigzag);
		
		Util.SendToPool(this.gameObject);
	}
	
	/// <summary>
	/// Atomic kills give points and coins but no sound, no tutorial count and only the general kill
	/// missions.
	/// </summary>
	protected override void DestroyByAtomic()
	{
		SceneProperties scenePropInstance = SceneProperties.Instance;
		
		if(this.warningSignal != null)
		{
			Util.SendObjectToPool(this.warningSignal);
		}
		
		scenePropInstance.AddAmountOfPoints(this.myTransform.position);
		
		if(scenePropInstance.IsPowerGoldenCatActive)
		{
			scenePropInstance.CoinChanger(Constantes.AMOUNT_OF_COINS_GOLDEN_CAT);
			SoundPlayer.Instance.PlaySound(Enums.SoundEffects.GoldenCat);
			scenePropInstance.coinText.text = "3$";
			scenePropInstance.coinText.Commit();
			scenePropInstance.coinGameObject.transform.position = new Vector3(this.myTransform.position.x, this.myTransform.position.y + 0.5f, this.myTransform.position.z - 4.2f);
			scenePropInstance.WaitCoinTextDisappear();
		}
		
		// Explosao
		GameObject obj = SpawnManager.Instance.InstantiateObjectFromPool(Strings.AnimationNames.EXPLOSION_NORMAL);
		obj.GetComponent<ExplosionNormal>().PlayAnim(true);
		obj.transform.position = new Vector3(myTransform.position.x, myTransform.position.y + 0.2f, myTransform.position.z - 0.2f);
		
		// atualiza quests
		MissionManager.Instance.UpdateMission(Enums.Missions.Kill100Zombies);
		MissionManager.Instance.UpdateMission(Enums.Missions.Kill500Zombies);
		MissionManager.Instance.UpdateMission(Enums.Missions.Kill50Zombies);
		
		Util.SendToPool(this.gameObject);
	}
	
	protected override void DestroyByLife()
	{
		// Counts as a touch kill, with sound.
		DestroyByTouch(false);
	}
	
	public void DestroyedByMissileGuided()
	{
		// Counts as a touch kill, with sound.
		DestroyByTouch(false);
	}
	
	public override void DestroyByPowerFrenzyCat()
	{
		// Only swaps the sprite; the vehicle stays in play.
		this.transform.GetComponent<tk2dSprite>().spriteId = this.transform.GetComponent<tk2dSprite>().GetSpriteIdByName("CatFrenzy");
	}
	
	public void ChangeSprite()
	{
		// Golden cat takes precedence over cat frenzy; only golden cat hides the normal jetpack
		// and shows the gold one.
		if(SceneProperties.Instance.IsPowerGoldenCatActive)
		{
			this.transform.GetComponent<tk2dSprite>().spriteId = this.transform.GetComponent<tk2dSprite>().GetSpriteIdByName("GoldenZigZag");
			JetpackNormal.active = false;
			JetpackGold.SetActiveRecursively(true);
		}
		else if(SceneProperties.Instance.IsPowerCatFrenzyActive)
		{
			this.transform.GetComponent<tk2dSprite>().spriteId = this.transform.GetComponent<tk2dSprite>().GetSpriteIdByName("CatFrenzy");
			JetpackNormal.active = true;
			JetpackGold.SetActiveRecursively(false);
		}
		else
		{
			this.transform.GetComponent<tk2dSprite>().spriteId = this.transform.GetComponent<tk2dSprite>().GetSpriteIdByName("ZigZag");
			JetpackNormal.active = true;
			JetpackGold.SetActiveRecursively(false);
		}
	}
	
	// mata usando espada (conta para a missao)
	protected override void DestroyBySword()
	{
		// Sword kills count toward the sword missions plus everything DestroyByTouch counts.
		MissionManager.Instance.UpdateMission(Enums.Missions.Kill100UsingSword);
		MissionManager.Instance.UpdateMission(Enums.Missions.Kill200UsingSword);
		DestroyByTouch(false);
	}

	// mata usando CANHAO (conta para a missao)
	protected override void DestroyByCannon()
	{
		// Cannon kills count toward the cannon missions plus everything DestroyByTouch counts.
		MissionManager.Instance.UpdateMission(Enums.Missions.Kill100UsingCannon);
		MissionManager.Instance.UpdateMission(Enums.Missions.Kill40UsingCannon);
		DestroyByTouch(false);
	}
	
	protected override void DestroyByBomb()
	{
		// Counts as a touch kill, with sound.
		DestroyByTouch(false);
	}

	private float CalculateMoveX()
	{
		// Signed gap to the target, kept at a magnitude of at least 0.1. Example: gap 0.04 gives
		// 0.1, gap -0.02 gives -0.1, and a gap of exactly 0 gives 0.1.
		float calc = posXToGo - transform.position.x;

		if (calc >= 0)
			return Mathf.Max(calc, 0.1f);
		else
			return Mathf.Min(calc, -0.1f);
	}

	private IEnumerator GetNextPosX()
	{
		// The wait gives the pause between sideways moves; Update stays idle sideways because
		// calculatingNextPos is true.
		yield return new WaitForSeconds(TIME_TO_CHANGE_POS_X);
		posXToGo = Random.Range(POS_X_LEFT, POS_X_RIGHT);
		if(posXToGo - transform.position.x >= 0)
		{
			direction = 1;
		}
		else
		{
			direction = -1;
		}
		// Clearing the flag last lets Update start moving toward the new target.
		calculatingNextPos = false;
	}

	private bool IsCloseToNextPos() 
	{
		if(direction == 1)
		{
			// Passing the target counts as close, but exactly reaching it does not; the minimum
			// step in CalculateMoveX pushes x past it.
			if(posXToGo - transform.position.x < 0) 
			{
				return true;
			}
			return false;
		}
		
		else if(direction == -1)
		{
			if(posXToGo - transform.position.x > 0) 
			{
				return true;
			}
			return false;
		}
		
		// direction is only ever set to 1 or -1, so this branch runs only if that changes.
		Debug.LogError("!!! ERRO !!! ZigZag - Não pode ir aqui");
		return true;
	}

	#endregion // METHODS
}
