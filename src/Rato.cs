/*
 * A mouse enemy that costs the player a life when it is touched or hit by a guided missile, unless
 * the super-mouse power is active. Start gathers the shield sprites before calling base.Start.
 * InitializaVars then picks one of four animations from the super-mouse flag and the cached
 * armored option. Reaching the top advances tutorial and mission counters. Every route back to the
 * pool goes through the private SendToPool, so the shield animation is stopped and the shield
 * hidden before the object is reused.
 */
using UnityEngine;
public class Rato : Veiculo 
{	
	#region Variaveis
	public GameObject ShieldRoot;
	private tk2dAnimatedSprite mAnimation;
	private tk2dSprite[] mShieldSprites;
	/// <summary>
	/// Each mouse has its own shield fade animation, reused every time the shield is shown. It is
	/// registered with CodeAnimationManager in PlayShieldAnim and removed in StopShieldAnim.
	/// </summary>
	private readonly peldador.Utils.Animations.Tk2dSpriteAlphaAnimation mShieldAnim = new peldador.Utils.Animations.Tk2dSpriteAlphaAnimation(new [] { 0f, .5f, 1},
		new System.ValueType [] { 1f, .25f, 1f }, 1f, true);
	#endregion
	
	
	#region Propriedades
	#endregion
		
	//***************************************************************************************************************//
	//*****************************FUNCÕES NATIVAS DA UNITY**************************************************//
	#region Funções Nativas
	public override void Start () 
	{
		// shield
		Util.AssertTrue(ShieldRoot != null, "Shield Root gameobject must be assigned");
		// Includes ShieldRoot itself if it carries a sprite. This array is what PlayShieldAnim
		// animates, so it must be filled before any shield call.
		mShieldSprites = ShieldRoot.GetComponentsInChildren<tk2dSprite>();
		Util.AssertTrue(mShieldSprites.Length > 0, "There must be, at least, 1 sprite for the shield.");
		
		base.Start();
		// Set after base.Start, so this value replaces any Speed assigned there.
		Speed = Constantes.SPEED_MOUSE;
	}
	
	public override void InitializaVars()
	{
		base.InitializaVars();
		// The mouse starts invincible exactly when the super-mouse power is on at
		// (re)initialization.
		PlayAnim(SceneProperties.Instance.IsPowerSuperMouseActive);
	}
	
	/// <summary>
	/// Escaping off the top is the good outcome for a mouse: it feeds the tutorial counter and two
	/// mission counters, then pools.
	/// </summary>
	protected override void DestroyWhenReachTop()
	{			
		TutorialManager.Instance.AmountCondMouse++;
		MissionManager MI = MissionManager.Instance;
		MI.UpdateMission(Enums.Missions.Let100Humans);	
		MI.UpdateMission(Enums.Missions.Let50Humans);	
		SendToPool(this.gameObject);
	}

	/// <summary>
	/// Does nothing at all when Missil is true or super-mouse is active, so the mouse keeps moving.
	/// Otherwise it breaks the streak, may show the tutorial, takes one life, plays effects and
	/// pools.
	/// </summary>
	public override void DestroyByTouch(bool Missil)
	{				
		SceneProperties SS = SceneProperties.Instance;
		SpawnManager SM = SpawnManager.Instance;
		
		if (!Missil && !SS.IsPowerSuperMouseActive)
		{	
			SS.OnStreakChanger(false, myTransform.position);
			StorageManager SG = StorageManager.Instance;
			
			int tutorial = SG.GetTutorialCatMouseState();
			if(tutorial == (int)Enums.FirstTutorialPlayState.PLAY)
			{
				TutorialManager TM = TutorialManager.Instance;
				TM.AmountCondMouse = 0;
				// The message and bonus life appear only when more than one life remains. With
				// exactly one life the tutorial is not marked as seen, so it can show on a later
				// hit.
				if(SS.amountOfLives > 1)
				{
					TM.ShowMessageBox(Strings.TutorialMessages.MESSAGE_MOUSE);					
					// The bonus life is spawned 3 units above the mouse and 4 units lower on z.
					Instantiate(Resources.Load(Strings.ObjectNames.LIFE, typeof(GameObject)), new Vector3(myTransform.position.x, myTransform.position.y + 3, myTransform.position.z - 4), Quaternion.identity);
					SG.SetTutorialAlreadySeen(true, Enums.TutorialAlreadySeen.TutoCatMouse);
				}
			}
			
			// Runs after the tutorial check, so the lives test sees the count before this loss;
			// with 2 lives the tutorial fires, then lives drop to 1.
			SS.ChangeLife(-1);
			if(!Missil)
			{
				SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Mouse);
			}	
			
			// Both pooled effects are placed .2 above the mouse and .2 lower on z.
			GameObject _Explosion = SM.InstantiateObjectFromPool(Strings.ObjectNames.EXPLOSION_NORMAL);
			_Explosion.GetComponent<ExplosionNormal>().PlayAnim(false);
			_Explosion.transform.position = new Vector3(myTransform.position.x, myTransform.position.y + .2f, myTransform.position.z + -.2f);

			GameObject _Aargh = SM.InstantiateObjectFromPool(Strings.ObjectNames.AARGH);
			_Aargh.GetComponent<AarghOnomatopoeia>().PlayAnim();
			_Aargh.transform.position = new Vector3(myTransform.position.x, myTransform.position.y + .2f, myTransform.position.z + -.2f);
			
			// Vibrates only when the device model name starts with "iPhone".
			if (SystemInfo.deviceModel.StartsWith("iPhone"))
				Handheld.Vibrate();
			
			SendToPool(this.gameObject);
		}
	}
	
	/// <summary>
	/// Same penalty as a touch, but skipped in Kid game type. It uses the guided-missile tutorial
	/// state, also requires the game not to be paused for the message, and plays no sound.
	/// </summary>
	public void DestroyedByMissileGuided()
	{
		SceneProperties SS = SceneProperties.Instance;
		SpawnManager SM = SpawnManager.Instance;
		
		if (!SS.IsPowerSuperMouseActive && Util.gameType != Enums.GameType.Kid)
		{	
			SS.OnStreakChanger(false, myTransform.position);
			StorageManager SG = StorageManager.Instance;
			
			int tutorial = SG.GetTutorialMissileGuidedState();
			if(tutorial == (int)Enums.FirstTutorialPlayState.PLAY)
			{
				TutorialManager TM = TutorialManager.Instance;
				TM.AmountCondMissileGuided = 0;
				if(SS.amountOfLives > 1 && !SS.IsPaused)
				{
					TM.ShowMessageBox(Strings.TutorialMessages.MESSAGE_MOUSE_MISSILE_GUIDED);					
					Instantiate(Resources.Load(Strings.ObjectNames.LIFE, typeof(GameObject)), new Vector3(myTransform.position.x, myTransform.position.y + 3, myTransform.position.z - 4), Quaternion.identity);
					SG.SetTutorialAlreadySeen(true, Enums.TutorialAlreadySeen.TutoMissileGuided);
				}
			}
			
			SS.ChangeLife(-1);

			GameObject _Explosion = SM.InstantiateObjectFromPool(Strings.ObjectNames.EXPLOSION_NORMAL);
			_Explosion.GetComponent<ExplosionNormal>().PlayAnim(false);
			_Explosion.transform.position = new Vector3(myTransform.position.x, myTransform.position.y + .2f, myTransform.position.z + -.2f);

			GameObject _Aargh = SM.InstantiateObjectFromPool(Strings.ObjectNames.AARGH);
			_Aargh.GetComponent<AarghOnomatopoeia>().PlayAnim();
			_Aargh.transform.position = new Vector3(myTransform.position.x, myTransform.position.y + .2f, myTransform.position.z + -.2f);
			
			if (SystemInfo.deviceModel.StartsWith("iPhone"))
				Handheld.Vibrate();
			
			SendToPool(this.gameObject);
		}
	}
	
	//override do método de destrução por grupo do power fente dos gatos (Power #3)
	public override void DestroyByPowerFrenzyCat() 
	{		
		// Acts only after the mouse falls below LIMIT_Y_DOWN. alreadyCrossLine makes the parent
		// Grupo hear about it once. A mouse with no parent throws instead of pooling.
		if(myTransform.position.y < Constantes.LIMIT_Y_DOWN) //destroi quando passa da borda
		{	
			if(!alreadyCrossLine)
			{								
				alreadyCrossLine = true;				
				if(myTransform.parent != null)
					myTransform.parent.GetComponent<Grupo>().veiculo_PassouDaLinha();		
				else
					throw new System.Exception("!!! ERRO !!! Rato - Parent está nulo");
			}
			SendToPool(myTransform.gameObject);
		}
	}
	#endregion 	//Funções Nativas da Unity
	//***************************************************************************************************************//

	
	//***************************************************************************************************************//	
	//*********************************************FUNÇÕES*******************************************//
	#region Funções
	public void PlayAnim(bool invincible)
	{	
		// Fetched on first call and cached for later calls.
		if (!mAnimation)
			mAnimation = myTransform.GetComponent<tk2dAnimatedSprite>();
		// invincible plus armored gives the shielded armored clip with the shield shown; every
		// other combination hides the shield.
		if (invincible)
		{
			if (StorageManager.Instance.CachedArmoredGuyActive)
			{
				mAnimation.Play(Strings.AnimationNames.MOUSE_ARMORED_SHIELDED);
				PlayShieldAnim();
			}
			else
			{
				mAnimation.Play(Strings.AnimationNames.MOUSE_INVINCIBLE);
				StopShieldAnim();
			}
		}
		else
		{
			if (StorageManager.Instance.CachedArmoredGuyActive)
			{
				mAnimation.Play(Strings.AnimationNames.MOUSE_ARMORED);
				StopShieldAnim();
			}
			else
			{
				mAnimation.Play(Strings.AnimationNames.MOUSE_NORMAL);
				StopShieldAnim();
			}
		}
	}

	protected override void DestroyBySword()
	{
		// A sword kill is treated as a player touch, so it also costs a life.
		DestroyByTouch(false);
	}

	private void PlayShieldAnim()
	{
		// The shield is enabled before its fade starts and, in StopShieldAnim, disabled only after
		// the fade is removed.
		ShieldRoot.SetActiveRecursively(true);
		peldador.Utils.CodeAnimationManager.Instance.ActivateAnimation(mShieldAnim, mShieldSprites, true);
	}

	private void StopShieldAnim()
	{
		peldador.Utils.CodeAnimationManager.Instance.StopAndRemoveAnimation(mShieldAnim);
		ShieldRoot.SetActiveRecursively(false);
	}
	
	private void SendToPool(GameObject obj)
	{
		StopShieldAnim();
		Util.SendToPool(obj);
	}
	#endregion 	//Funções
}
