/*
 * A trap cat that punishes the player when touched: it breaks the streak, shows a splash, may run
 * its tutorial, updates three missions and pools. Sword, bomb and guided-missile hits all call
 * DestroyByTouch(false), so they count as a touch. A touch with Missil true is ignored. Reaching
 * the top only feeds the tutorial counter.
 */
using UnityEngine;

public class TrapCat : Veiculo 
{	
	#region Variaveis
	#endregion
	
	#region Propriedades
	#endregion
		
	//***************************************************************************************************************//
	//*****************************FUNCÕES NATIVAS DA UNITY**************************************************//
	#region Funções Nativas
	public override void Start () 
	{
		base.Start();
		Speed = Constantes.SPEED_TRAP_CAT;
	}
	
	protected override void DestroyWhenReachTop()
	{
		TutorialManager.Instance.AmountCondTrapCat++;
		Util.SendToPool(myTransform.gameObject);
	}

	/// <summary>
	/// With Missil true nothing happens and the trap keeps moving.
	/// </summary>
	public override void DestroyByTouch(bool Missil)
	{
		if(!Missil)
		{				
			SceneProperties SS = SceneProperties.Instance;
			SS.OnStreakChanger(false, myTransform.position);		
			SoundPlayer.Instance.PlaySound(Enums.SoundEffects.TrapCat);

			GameObject _Splash = SpawnManager.Instance.InstantiateObjectFromPool(Strings.AnimationNames.SPLASH); 
			SplashAnim _SSplash = _Splash.GetComponent<SplashAnim>();
			// Cleared before PlayAnim so a reused splash does not start sinking before its clip
			// ends.
			_SSplash.finishAnimation = false;
			_SSplash.PlayAnim();
			_Splash.transform.position = new Vector3(myTransform.position.x, myTransform.position.y + .2f, myTransform.position.z + -.6f); //seta a posição do splash

			StorageManager SG = StorageManager.Instance;
			
			int tutorial = SG.GetTutorialTrapCatState();
			// Unlike the mouse tutorial, this one shows regardless of remaining lives.
			if(tutorial == (int)Enums.FirstTutorialPlayState.PLAY)
			{
				TutorialManager TM = TutorialManager.Instance;
				TM.AmountCondTrapCat = 0;
				TM.ShowMessageBox(Strings.TutorialMessages.MESSAGE_TRAP_CAT);
				SG.SetTutorialAlreadySeen(true, Enums.TutorialAlreadySeen.TutoTrap);
			}
			
			if (SystemInfo.deviceModel.StartsWith("iPhone"))
				Handheld.Vibrate();
			
			MissionManager MI = MissionManager.Instance;
			MI.UpdateMission(Enums.Missions.Kill10Dolls);
			MI.UpdateMission(Enums.Missions.Kill20Dolls);
			MI.UpdateMission(Enums.Missions.Kill3Dolls);
			
			Util.SendToPool(myTransform.gameObject);
		}
	}
	
	//override do método de destrução por grupo do power fente dos gatos (Power #3)
	public override void DestroyByPowerFrenzyCat() 
	{		
		// Runs only below LIMIT_Y_DOWN. alreadyCrossLine notifies the parent Grupo once, and a
		// missing parent throws.
		if(myTransform.position.y < Constantes.LIMIT_Y_DOWN) //destroi quando passa da borda
		{	
			if(!alreadyCrossLine)
			{								
				alreadyCrossLine = true;				
				if(myTransform.parent != null)
					myTransform.parent.GetComponent<Grupo>().veiculo_PassouDaLinha();	
				else
					throw new System.Exception("!!! ERRO !!! TrapCat - Parent está nulo");
			}				
			Util.SendToPool(myTransform.gameObject);
		}
	}
	
	public void DestroyedByMissileGuided()
	{
		// A guided missile counts as a full touch here, so the trap's penalties apply.
		DestroyByTouch(false);
	}

	protected override void DestroyBySword()
	{
		DestroyByTouch(false);
	}

	protected override void DestroyByBomb()
	{
		DestroyByTouch(false);
	}
	#endregion 	//Funções Nativas da Unity
	//***************************************************************************************************************//
}
