using UnityEngine;

/// <summary>
/// Guided missile. It only collides with the mouse or trap cat once it passes
/// POS_Y_TO_ACTIVATE_COLLIDER. Before that, a warning shows where it will emerge.
/// </summary>
public class MissileGuided : Veiculo 
{
	public float ExplosionRadius;
	private BoxCollider boxColl;
	private bool isColliderActive;
	private bool isDestroyed;
	private bool alreadyEnterCollider;
	private GameObject warningSignal;
	private tk2dAnimatedSprite warningAnimSprite;
	private bool changedAnimation;
	private bool alreadyAppearWarning;
	private float PosYWarningMessage;
	/// <summary>
	/// False means a warning was just spawned and still needs its one-time placement at the fixed
	/// height.
	/// </summary>
	private bool warningPosIsActual = true;

	public override void Start()
	{
		myTransform = transform;
			
		// Chama o start da classe pai depois de pegar os childs
		base.Start();
		
		Speed = Constantes.SPEED_MISSILE_GUIDED;
		
		boxColl = myTransform.GetComponent<BoxCollider>();
		boxColl.size = Constantes.BOX_SIZE_MISSILE_GUIDED;
		boxColl.center = Constantes.BOX_CENTER_MISSILE_GUIDED;
	}
	
	public override void InitializaVars()
	{
		// Inicializa vars da classe pai
		base.InitializaVars();

		alreadyCrossLine = false;
		isColliderActive = false;
		alreadyEnterCollider = false;
		isDestroyed = false;
		changedAnimation = false;
		alreadyAppearWarning = false;
		warningPosIsActual = true;
		warningSignal = null;
		warningAnimSprite = null;
	}
	
	public override void Update()
	{
		SpawnManager spawnManager = SpawnManager.Instance;

		if(Time.timeScale != 0)
		{
			if(state == Enums.VeiculoStateType.Subindo)
			{
				float velocity = Speed * Dificuldade * Time.deltaTime;
				myTransform.Translate(Vector3.up * velocity);
				
				// These checks run in order, spawn before animation switch, so warningAnimSprite
				// is set even if both thresholds are crossed in the same frame.
				if((myTransform.position.y > Constantes.POS_TO_SPAWN_WARNING) && !alreadyAppearWarning)
				{
					alreadyAppearWarning = true;
					warningSignal = spawnManager.InstantiateObjectFromPool(Strings.ObjectNames.WARNING_SIGNAL);
					warningAnimSprite = warningSignal.GetComponent<tk2dAnimatedSprite>();
					warningAnimSprite.Play(Strings.AnimationNames.WARNING_FAR);
					warningPosIsActual = false;
				}
				
				if((myTransform.position.y > Constantes.POS_TO_CHANGE_ANIM) && !changedAnimation)
				{
					changedAnimation = true;
					warningAnimSprite.Play(Strings.AnimationNames.WARNING_NEAR);
				}
				
				// Once the collider is live, the far warning is returned to the pool.
				if(myTransform.position.y > Constantes.POS_Y_TO_ACTIVATE_COLLIDER && !isColliderActive)
				{
					isColliderActive = true;
					//retira o desenho de perigo quando "isColliderActive" está como true
					Util.SendObjectToPool(warningSignal);
					warningSignal = null;
				}
				
				if(myTransform.position.y > Constantes.POS_Y_LIBERA_SLOT && !alreadyCrossLine)
				{
					alreadyCrossLine = true;
					
					myTransform.parent.GetComponent<Grupo>().veiculo_PassouDaLinha();
				}
				
				if(warningSignal != null)
				{
					if(myTransform.position.y > PosYWarningMessage)
					{
						// mantem o message center o tempo todo com a posicao do objeto
						warningSignal.transform.position = new Vector3(myTransform.position.x, 
						                                               myTransform.position.y + 0.5f, 
						                                               myTransform.position.z - 0.05f);
					}
				}
				else
				{
					// With no warning present, a near warning is taken from the pool whenever y is
					// above PosYWarningMessage. The branch above then keeps it on the missile.
					if(myTransform.position.y > PosYWarningMessage)
					{
						warningSignal = spawnManager.InstantiateObjectFromPool(Strings.ObjectNames.WARNING_SIGNAL);
						warningAnimSprite = warningSignal.GetComponent<tk2dAnimatedSprite>();
						warningAnimSprite.Play(Strings.AnimationNames.WARNING_NEAR);
					}
				}
				
				//se ultrapassado painel de madeira, destroi e adiciona uma vida
				if(myTransform.position.y > Constantes.POS_Y_LIMIT_UP)
				{
					if(Util.gameType != Enums.GameType.Kid)
					{
						if(StorageManager.Instance.GetTutorialMissileGuidedState() == 1)
						{
							TutorialManager tutoManager = TutorialManager.Instance;
							tutoManager.AmountCondMissileGuided = 0;
							
							//O tutorial não será exibido caso o player tenha só uma vida
							if(SceneProperties.Instance.amountOfLives > 1)
							{
								tutoManager.ShowMessageBox(Strings.TutorialMessages.MESSAGE_MISSILE_GUIDED);

								Instantiate(Resources.Load(Strings.ObjectNames.LIFE, typeof(GameObject)), 
								            new Vector3(myTransform.position.x, myTransform.position.y + 1f, myTransform.position.z - 4f) 
								            ,Quaternion.identity);

								StorageManager.Instance.SetTutorialAlreadySeen(true, Enums.TutorialAlreadySeen.TutoMissileGuided);
							}
						}
					}
					// Blocks OnCustomCollision. The overlap loop below still runs this frame after
					// the missile has been pooled.
					isDestroyed = true; //usado para bloquear o collider
					//destroi se ultrapassa o limite de pedra (calcula vida, anim aargh, etc...)
					DestroyWhenReachTop();
				}
				
			}
			
		
			
			//mantem a caixa de aviso na posição correta, caso ela precise mudar
			if(!warningPosIsActual)
			{
				// This runs whatever the state, but only once per spawned warning. It pins x to
				// the missile and y to POS_Y_WARNING_SIGNAL.
				warningPosIsActual = true;
				warningSignal.transform.position = new Vector3(myTransform.position.x, Constantes.POS_Y_WARNING_SIGNAL, myTransform.position.z - 0.7f);
			}
		
			// A cheap sphere pre-filter, followed by the exact box test. The radius is the larger
			// half-size. For example, extents (0.2, 0.5) give 0.5.
			foreach(Collider otherObj in Physics.OverlapSphere(myTransform.position, Mathf.Max(boxColl.extents.x,
		                                                                            			  boxColl.extents.y)))
			{
				// Excludes this missile's own collider. After the first hit, alreadyEnterCollider
				// stops all further tests.
				if(otherObj.gameObject != myTransform.gameObject && !alreadyEnterCollider)
				{
					// Calcula a intersecção da caixa de colisão deste objeto e da caixa de colisão do outro objeto
					// Ele usa o Unity para calcular a intersecção da customCollider com o boxCollider
					// do outro set objeto.
					// A partir daqui eu faço todas as ações referentes a colisão
					// Função que calcula intersecção entre caixas de colisão -> GeometryUtility.TestPlanesAABB
					if (GeometryUtility.TestPlanesAABB(CalculateBoxPlanes(), otherObj.bounds)) // todos os objetos
						OnCustomCollision(otherObj);
				}
			}
		}
	}
	
	protected override void DestroyWhenReachTop()
	{
		// Unlike Missil, the warning is pooled in Kid mode too.
		if(warningSignal != null)
		{
			Util.SendObjectToPool(warningSignal);
		}

		if(Util.gameType != Enums.GameType.Kid)
		{
			//tirar vida somente se existiu toque com o painel de madeira
			if(myTransform.position.y > Constantes.POS_Y_LIBERA_SLOT)
			{
				SceneProperties sceneProp = SceneProperties.Instance;
				sceneProp.ChangeLife(-1);
				//zerar a combo count streak caso exista
				sceneProp.OnStreakChanger(false, myTransform.position);
			}

			GameObject aarghObj = SpawnManager.Instance.InstantiateObjectFromPool(Strings.ObjectNames.AARGH);
			aarghObj.GetComponent<AarghOnomatopoeia>().PlayAnim();
			aarghObj.transform.position = new Vector3(myTransform.position.x,  myTransform.position.y - 1f, myTransform.position.z - 0.2f);
		}
		Util.SendToPool(myTransform.gameObject);
	}
	
	public override void DestroyByTouch(bool Missil)
	{
		// Counted on every call, even when the state matches no branch and nothing else happens.
		SceneProperties.Instance.amountMissilesKilled++;
		if(!Missil) //destroi o objeto com o mesmo tipo de explosão existente para o objeto clicado
		{
			if(state == Enums.VeiculoStateType.Subindo)
			{
				//para de fazer a verificação de colisão no proprio objeto
				isColliderActive = false;
				
				//aumentar a pontuacao obtida atraves do gatinho explodido
				SceneProperties.Instance.AddAmountOfPoints(myTransform.position);
				
				//TUTORIAL Soma 1 no AmountCondMissilGuided para o tutorial do MissileGuided
				TutorialManager.Instance.AmountCondMissileGuided++;
				state = Enums.VeiculoStateType.Mudando;
				
				SoundPlayer.Instance.PlaySound(Enums.SoundEffects.MissileExplosion);
				GameObject explosion = SpawnManager.Instance.InstantiateObjectFromPool(Strings.ObjectNames.EXPLOSION_NORMAL);
				explosion.GetComponent<ExplosionNormal>().PlayAnim(false);
				explosion.transform.position = new Vector3(myTransform.position.x, myTransform.position.y, myTransform.position.z - 0.1f);
				
				Util.SendToPool(gameObject);
				
			}
			else if(state == Enums.VeiculoStateType.Parado)
			{
				//para de fazer a verificação de colisão no proprio objeto
				isColliderActive = false;

				// Unity's implicit bool on the component. DecTrigger is skipped when the parent is
				// not a tutorial group.
				if(myTransform.parent.GetComponent<GrupoTutorial>() == true)
				{
					myTransform.parent.GetComponent<GrupoTutorial>().DecTrigger();
				}

				state = Enums.VeiculoStateType.Mudando;
				
				SoundPlayer.Instance.PlaySound(Enums.SoundEffects.MissileExplosion);
				GameObject explosion = SpawnManager.Instance.InstantiateObjectFromPool(Strings.ObjectNames.EXPLOSION_NORMAL);
				explosion.GetComponent<ExplosionNormal>().PlayAnim(false);
				explosion.transform.position = new Vector3(myTransform.position.x, myTransform.position.y, myTransform.position.z - 0.1f);
				Util.SendToPool(myTransform.gameObject);
			}
		}
		else //se detona porque o outro objeto foi clicado (foi usada a bomba em outro objeto)
		{
			// A chained detonation ignores the state and always scores and explodes.
			TrackingSystem.Instance.TriggerEvent("FireAnotherMissile", null);
			
			//para de fazer a verificação de colisão no proprio objeto
			isColliderActive = false;
			
			//aumentar a pontuacao obtida atraves do gatinho explodido
			SceneProperties.Instance.AddAmountOfPoints(myTransform.position);
			
			state = Enums.VeiculoStateType.Mudando;
			
			SoundPlayer.Instance.PlaySound(Enums.SoundEffects.MissileExplosion);
			GameObject explosion = SpawnManager.Instance.InstantiateObjectFromPool(Strings.ObjectNames.EXPLOSION_NORMAL);
			explosion.GetComponent<ExplosionNormal>().PlayAnim(false);
			explosion.transform.position = new Vector3(myTransform.position.x, myTransform.position.y, myTransform.position.z - 0.1f);
			
			Util.SendToPool(gameObject);
		}
		//retira a mensagem de aviso 
		if(warningSignal != null)
		{
			// This runs after the missile was pooled. warningSignal is not cleared here;
			// InitializaVars clears it on reuse.
			Util.SendObjectToPool(warningSignal);
		}
	}

	//usado no atomic cat, onde o veiculo explode com explosão de poder especial (fogos, poeira, bomba)
	protected override void DestroyByAtomic ()
	{
		if(warningSignal != null)
		{
			Util.SendObjectToPool(warningSignal);
		}

		//para de fazer a verificação de colisão no proprio objeto
		isColliderActive = false;
		
		//aumentar a pontuacao obtida atraves do gatinho explodido
		SceneProperties.Instance.AddAmountOfPoints(myTransform.position);
		
		state = Enums.VeiculoStateType.Mudando;
		
		SoundPlayer.Instance.PlaySound(Enums.SoundEffects.MissileExplosion);
		GameObject explosion = SpawnManager.Instance.InstantiateObjectFromPool(Strings.ObjectNames.EXPLOSION_NORMAL);
		explosion.GetComponent<ExplosionNormal>().PlayAnim(false);
		explosion.transform.position = new Vector3(myTransform.position.x, myTransform.position.y, myTransform.position.z - 0.1f);

		Util.SendToPool(myTransform.gameObject);
	}

	//Ignora os gatos do frenesi e desaparece se passar pelo limite da caixa de pedra
	public override void DestroyByPowerFrenzyCat()
	{
		// Only acts below LIMIT_Y_DOWN. It releases the group slot once, then pools the missile.
		if(myTransform.position.y < Constantes.LIMIT_Y_DOWN)
		{
			if(!alreadyCrossLine)
			{
				alreadyCrossLine = true;
				
				if(myTransform.parent != null)
				{
					myTransform.parent.GetComponent<Grupo>().veiculo_PassouDaLinha();
				}
				else
				{
					// A missile with no parent group cannot release its slot, so this throws
					// instead.
					throw new System.Exception("!!! ERRO !!! MissileGuided - Parent está nulo");
				}
			}
			
			if(warningSignal != null)
			{
				Util.SendObjectToPool(warningSignal);
			}
			
			Util.SendToPool(myTransform.gameObject);
		}
	}

	protected override void DestroyByLife()
	{
		DestroyByTouch(false);
	}

	//Será usado para cálculo de colisão
	private Plane[] CalculateBoxPlanes() 
	{
		Vector3 center = myTransform.position; // Esta é a transform do objeto que tem esse objeto
		Vector3 extents = boxColl.extents;
		
		// Acha os planos que compõem a caixa de colisão
		// Esses planos serão usados para calcular a intersecção desta caixa com a de outro objeto
		Plane planeDown = new Plane(Vector3.down, center + new Vector3(0, extents.y, 0));
		Plane planeUp = new Plane(Vector3.up, center - new Vector3(0, extents.y, 0));
		Plane planeLeft = new Plane(Vector3.left, center + new Vector3(extents.x, 0, 0));
		Plane planeRight = new Plane(Vector3.right, center - new Vector3(extents.x, 0, 0));
		Plane planeFront = new Plane(Vector3.back, center + new Vector3(0, 0, extents.z));
		Plane planeBack = new Plane(Vector3.forward, center - new Vector3(0, 0, extents.z));
		
		return new[] { planeDown, planeUp, planeLeft, planeRight, planeFront, planeBack };
	}
	
	
	//Será usado para ser enviado uma mensagem indicando que ouve uma colisão
	private void OnCustomCollision(Collider otherObj) 
	{
		// Hits count only while the collider is active and before the top exit.
		if(!isDestroyed && isColliderActive)
		{
			// Targets are matched by clone name, so renamed instances are not hit.
			if(otherObj.transform.name == Strings.ObjectNames.MOUSE_CLONE || otherObj.transform.name == "TrapCat(Clone)") // colidiu com o gatinho
			{
				if(!alreadyEnterCollider)
				{
					alreadyEnterCollider = true;
					SoundPlayer.Instance.PlaySound(Enums.SoundEffects.MissileExplosion);
					GameObject explosion = SpawnManager.Instance.InstantiateObjectFromPool(Strings.ObjectNames.EXPLOSION_NORMAL);
					explosion.GetComponent<ExplosionNormal>().PlayAnim(false);
					explosion.transform.position = new Vector3(myTransform.position.x, myTransform.position.y, myTransform.position.z - 0.1f);
					if(Util.gameType != Enums.GameType.Kid)
					{
						// In Kid mode the explosion is shown, but nearby objects get no message.
						foreach(Collider o in Physics.OverlapSphere(myTransform.position, ExplosionRadius))
						{
							o.gameObject.SendMessage("DestroyedByMissileGuided", SendMessageOptions.DontRequireReceiver);
						}
					}
					//retira a mensagem de aviso 
					if(warningSignal != null)
					{
						Util.SendObjectToPool(warningSignal);
					}
					//retira o missil da pool
					Util.SendToPool(myTransform.gameObject);
					
					
				}
			}
		}
	}
	
	protected override void DestroyByBomb()
	{
		DestroyByTouch(false);
	}
}
