/*
 * Drives a rising firework vehicle through a small state machine. While Subindo, Update moves it
 * up and shows a warning sprite that follows it, and passing the top limit costs a life through
 * DestroyWhenReachTop. Once hit, it switches to Mudando, speeds up downward, then falls at a
 * constant speed in Descendo until it leaves through the bottom. DestroyByTouch handles every hit,
 * and DestroyByLife and DestroyByBomb both route into it: depending on state it scores and starts
 * the fall, runs the two-touch tutorial stop with the barrier, or explodes and sends Destruir to
 * everything within ExplosionRadius. The explodiu flag keeps each explosion to one run, and
 * InitializaVars resets the per-use fields for a pooled missile.
 */
using System.Collections;
using UnityEngine;

public class Missil : Veiculo
{
	/// <summary>
	/// Downward speed while Mudando; InitializaVars restarts it at 0.1 and Update adds 0.1 each
	/// frame until it reaches SPEED_MAX_FALL.
	/// </summary>
	private float TempSpeed;
	/// <summary>
	/// Set when an explosion runs, so repeated hits in the same life cannot play the sound, spawn
	/// the effect or pool the object twice.
	/// </summary>
	private bool explodiu;

	public float ExplosionRadius;
	public GameObject prefabFireworkExplosions;

	/// <summary>
	/// Marks that the first touch in the Parado state already ran the tutorial stop, so the next
	/// touch in that state explodes instead.
	/// </summary>
	bool alreadyStop = false;
	private float PosYWarningMessage;
	/// <summary>
	/// Pooled warning sprite shown while rising; null means none is active, which lets Update spawn
	/// one.
	/// </summary>
	private GameObject warningSignal;
	private tk2dAnimatedSprite warningAnimSprite;
	private GameObject smoke;

	public override void Start()
	{
		myTransform = transform;

		// InitializaVars dereferences smoke, so it is looked up before anything can call it.
		smoke = transform.FindChild(Strings.ObjectNames.SMOKE).gameObject;
		
		// Chama o start da classe pai depois de pegar os childs
		base.Start();
		
		Speed = Constantes.SPEED_MISSILE;

		BoxCollider boxColl = myTransform.GetComponent<BoxCollider>();
		boxColl.size = Constantes.BOX_SIZE_MISSILE;
		boxColl.center = Constantes.BOX_CENTER_MISSILE;
	}
	
	public override void InitializaVars()
	{
		// Inicializa vars da classe pai
		base.InitializaVars();

		TempSpeed = 0.1f;
		explodiu = false;
		warningSignal = null;
		warningAnimSprite = null;
		// A hit turns the smoke off, so a reused pooled missile must turn it back on here.
		smoke.active = true;
	}

	public override void Update()
	{
		// A time scale of zero freezes all movement and limit checks for this missile.
		if(Time.timeScale != 0)
		{
			if(state == Enums.VeiculoStateType.Subindo)
			{
				// Rising speed scales with Dificuldade and frame time, so distance per second does
				// not depend on frame rate.
				float velocity = Speed * Dificuldade * Time.deltaTime;
				myTransform.Translate(Vector3.up * velocity);
			
				// alreadyCrossLine makes the parent Grupo hear about the crossing only once.
				if(myTransform.position.y > Constantes.POS_Y_LIBERA_SLOT && !alreadyCrossLine)
				{
					alreadyCrossLine = true;
			
					myTransform.parent.GetComponent<Grupo>().veiculo_PassouDaLinha();
				}
				
				// Kid mode never shows the warning sprite.
				if(Util.gameType != Enums.GameType.Kid)
				{
					// The sprite is spawned once the missile passes PosYWarningMessage; on later
					// frames the else branch keeps it half a unit above the missile and slightly
					// nearer in z.
					if((myTransform.position.y > PosYWarningMessage) && (warningSignal == null))
					{
						warningSignal = SpawnManager.Instance.InstantiateObjectFromPool(Strings.ObjectNames.WARNING_SIGNAL);
						warningAnimSprite = warningSignal.GetComponent<tk2dAnimatedSprite>();
						warningAnimSprite.Play(Strings.AnimationNames.WARNING_NEAR);
					}
					else if(warningSignal != null)
					{
						// mantem o message center o tempo todo com a posicao do objeto
						warningSignal.transform.position = new Vector3(myTransform.position.x,
						                                               myTransform.position.y + 0.5f,
						                                               myTransform.position.z - 0.05f);
					}
				}
				//se ultrapassado painel de madeira, destroi e adiciona uma vida
				if(myTransform.position.y > Constantes.POS_Y_LIMIT_UP)
				{
					if(Util.gameType != Enums.GameType.Kid)
					{
						// Tutorial state 1 means the missile tutorial is pending: its hit counter
						// is cleared, and with more than one life the message, a life pickup one
						// unit above and four units forward in z, and the seen flag are applied
						// before the life is taken.
						if(StorageManager.Instance.GetTutorialMissileState() == 1)
						{
							TutorialManager.Instance.AmountCondMissile = 0;

							//O tutorial não será exibido caso o player tenha só 1 vida
							if(SceneProperties.Instance.amountOfLives > 1)
							{
								TutorialManager.Instance.ShowMessageBox(Strings.TutorialMessages.MESSAGE_MISSILE);
								
								Instantiate(Resources.Load(Strings.ObjectNames.LIFE, typeof(GameObject)), 
								            new Vector3(myTransform.position.x, myTransform.position.y + 1f, myTransform.position.z - 4f) 
								            ,Quaternion.identity);
								
								StorageManager.Instance.SetTutorialAlreadySeen(true, Enums.TutorialAlreadySeen.TutoMissile);
							}
						}
					}
					// Runs in every game type; DestroyWhenReachTop itself skips the life loss and
					// onomatopoeia in Kid mode.
					DestroyWhenReachTop();
				}
			}
			else if(state == Enums.VeiculoStateType.Mudando)
			{
				// The ramp is per frame, not per second: TempSpeed goes 0.1, 0.2, 0.3 with one
				// step per Update, so it finishes sooner at higher frame rates.
				float velocity = TempSpeed * Time.deltaTime;
				myTransform.Translate(Vector3.down * velocity);
			
				// Once TempSpeed reaches SPEED_MAX_FALL the state moves to Descendo and the speed
				// stays constant.
				if(TempSpeed >= Constantes.SPEED_MAX_FALL)
				{
					state = Enums.VeiculoStateType.Descendo;
				}
				else
				{
					TempSpeed += 0.1f;
				}
			}
			else if(state == Enums.VeiculoStateType.Descendo)
			{
				float velocity = Constantes.SPEED_MAX_FALL * Time.deltaTime;
				myTransform.Translate(Vector3.down * velocity);
		
				// Leaving through the bottom reuses DestroyWhenReachTop, which takes a life only
				// if the missile is still above POS_Y_LIBERA_SLOT.
				if(myTransform.position.y < Constantes.POS_Y_LIMIT_DOWN)
				{
					DestroyWhenReachTop();
				}
			}	
		}
	}

	protected override void DestroyWhenReachTop()
	{
		if(Util.gameType != Enums.GameType.Kid)
		{
			if(warningSignal != null)
			{
				Util.SendObjectToPool(warningSignal);
			}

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
		//retira o objeto
		Util.SendToPool(myTransform.gameObject);
	}
	
	/// <summary>
	/// The Missil flag picks the path: false is a direct hit handled by state, true is a one-shot
	/// explosion with no area damage, score or missions.
	/// </summary>
	public override void DestroyByTouch(bool Missil)
	{
		if(!Missil)
		{
			// A hit while rising scores, clears the warning and smoke, and hands movement to the
			// Mudando fall in Update; the object stays alive.
			if(state == Enums.VeiculoStateType.Subindo)
			{
				myTransform.position = new Vector3(myTransform.position.x, 
				                                   myTransform.position.y, 
				                                   myTransform.position.z - 0.1f);

				// AddAmountOfPoints receives the position already shifted in z above.
				SceneProperties.Instance.AddAmountOfPoints(myTransform.position);
				
				TutorialManager.Instance.AmountCondMissile++;

				if(warningSignal != null)
				{
					Util.SendObjectToPool(warningSignal);
					warningSignal = null;
				}
				smoke.active = false;
		
				state = Enums.VeiculoStateType.Mudando;
			}
			else if(state == Enums.VeiculoStateType.Parado)
			{
				if(!alreadyStop)
				{
					GameObject.Find(Strings.ObjectNames.BARRIER).GetComponent<Barrier>().MoveIn();
					
					alreadyStop = true;
					smoke.active = false;

					myTransform.position = new Vector3(myTransform.position.x, 
					                                   myTransform.position.y, 
					                                   myTransform.position.z - 0.1f);

					SceneProperties.Instance.AddAmountOfPoints(myTransform.position);
					
					if(warningSignal != null)
					{
						Util.SendObjectToPool(warningSignal);
						warningSignal = null;
					}

					state = Enums.VeiculoStateType.Mudando;
					
					StartCoroutine(WaitToStop());
				}
				else
				{
					// The parent must carry a GrupoTutorial here, or GetComponent returns null and
					// the call throws.
					myTransform.parent.GetComponent<GrupoTutorial>().DecTrigger();

					explodiu = true;
					
					SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Firework);
					
					Instantiate(prefabFireworkExplosions, 
					            new Vector3(myTransform.position.x, myTransform.position.y, myTransform.position.z - 0.1f), 
					            Quaternion.identity);

					int numCats = 0;

					// Every collider inside ExplosionRadius gets Destruir with the Missile action,
					// and names equal to CAT_CLONE are counted; for example, six cats in range
					// fire Fire5Cats, four do not.
					foreach(Collider otherObj in Physics.OverlapSphere(myTransform.position, ExplosionRadius))
					{
						if(otherObj.gameObject.name == Strings.ObjectNames.CAT_CLONE)
						{
							numCats ++;
						}

						otherObj.gameObject.SendMessage("Destruir", Enums.MouseDownAction.Missile, SendMessageOptions.DontRequireReceiver);
					}

					if(numCats >=5)
					{
						TrackingSystem.Instance.TriggerEvent("Fire5Cats", null);
					}

					Util.SendToPool(gameObject);
				}
			}
			else
			{
				// Reached in Mudando, Descendo or any other state that is neither rising nor
				// Parado; explodiu limits it to one explosion.
				if(!explodiu)
				{
					explodiu = true;
					
					SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Firework);

					Instantiate(prefabFireworkExplosions, 
					            new Vector3(myTransform.position.x, myTransform.position.y, myTransform.position.z - 0.1f), 
					            Quaternion.identity);
					
					int numCats = 0;

					foreach(Collider otherObj in Physics.OverlapSphere(myTransform.position, ExplosionRadius))
					{
						//para a contagem de gatos no explodeCatCount (pergunta 'você explode x gatos')
						if (otherObj.gameObject.name == Strings.ObjectNames.CAT_CLONE)
						{
							numCats ++;
							// Both kill missions advance once for each cat caught in the blast.
							MissionManager.Instance.UpdateMission(Enums.Missions.Kill10UsingMissile);
							MissionManager.Instance.UpdateMission(Enums.Missions.Kill30UsingMissile);
						}

						otherObj.gameObject.SendMessage("Destruir", Enums.MouseDownAction.Missile, SendMessageOptions.DontRequireReceiver);
					}

					if(numCats >=5)
					{
						TrackingSystem.Instance.TriggerEvent("Fire5Cats", null);
					}

					if(warningSignal != null)
					{
						Util.SendObjectToPool(warningSignal);
					}
					
					// The missile-kill missions advance once per exploded missile, after the area
					// damage.
					MissionManager.Instance.UpdateMission(Enums.Missions.Kill20Missiles);
					MissionManager.Instance.UpdateMission(Enums.Missions.Kill5Missiles);
					
					Util.SendToPool(myTransform.gameObject);
				}
			}
		}
		else
		{
			// Chained path: only the tracking event, sound, effect and pooling run, with no area
			// damage, score or missions.
			if(!explodiu)
			{
				TrackingSystem.Instance.TriggerEvent("FireAnotherFirework", null);

				explodiu = true;
		
				SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Firework);

				if(warningSignal != null)
				{
					Util.SendObjectToPool(warningSignal);
				}

				Instantiate(prefabFireworkExplosions, new Vector3(myTransform.position.x, 
				                                                  myTransform.position.y, 
				                                                  myTransform.position.z - 0.1f), 
				            Quaternion.identity);

				Util.SendToPool(myTransform.gameObject);
			}
		}
	}

	protected override void DestroyByAtomic()
	{
		// Only a rising missile reacts; in any other state the atomic power leaves it unchanged.
		if(state == Enums.VeiculoStateType.Subindo)
		{
			if(warningSignal != null)
			{
				Util.SendObjectToPool(warningSignal);
				warningSignal = null;
			}

			myTransform.position = new Vector3(myTransform.position.x, 
			                                   myTransform.position.y, 
			                                   myTransform.position.z - 0.1f);
			
			SceneProperties.Instance.AddAmountOfPoints(myTransform.position);

			state = Enums.VeiculoStateType.Mudando;
		}
	}

	//missil ignora o poder do gato furioso
	public override void DestroyByPowerFrenzyCat ()
	{

	}

	protected override void DestroyByLife()
	{
		// Life and bomb powers count as a direct touch, so their effect depends on the current
		// state exactly as in DestroyByTouch.
		DestroyByTouch(false);
	}

	IEnumerator WaitToStop()
	{
		// The missile is already falling in Mudando during this half second.
		yield return new WaitForSeconds(0.5f);
		
		StopVehicle();
		
		// Both lookups use GameObject.Find, so the tutorial text and the barrier must exist in the
		// scene or this throws.
		tk2dTextMesh textMesh = GameObject.Find(Strings.ObjectNames.TEXT_MESSAGE_TUTORIAL_CLONE).GetComponent<tk2dTextMesh>();
		textMesh.text = Strings.TutorialMessages.TUTO_MISSILE_2;
		textMesh.Commit();
		
		GameObject.Find(Strings.ObjectNames.BARRIER).GetComponent<Barrier>().MoveOut();
	}
	
	protected override void DestroyByBomb()
	{
		DestroyByTouch(false);
	}
}
