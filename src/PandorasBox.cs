/*
 * Moves a Pandora's box upward while it is rising, pauses the scene to show a side-specific
 * tutorial prompt when that tutorial is pending, and pools the box once it passes LIMIT_Y_UP.
 * Toque turns a touch into a pooled explosion animation plus, when no power is already active, one
 * random power, a background change, box missions and power music. During a pause it responds only
 * if this box owns the tutorial prompt, which it removes and unpauses first.
 */
using UnityEngine;

public class PandorasBox : Item
{
	/// <summary>
	/// Height above which a box opens the Pandora tutorial prompt while that tutorial is pending.
	/// </summary>
	private const float POS_Y_TUTORIAL_BOX = -0.97f;
	private Transform myTransform;
	private GameObject tutorialBox;

	public void Start()
	{
		myTransform = gameObject.transform;
		//collider do tipo box
		gameObject.GetComponent<BoxCollider>().size = new Vector3(0.43f, 0.65f, 0.2f);
		gameObject.GetComponent<BoxCollider>().center = new Vector3(0.004f, -0.12f, -0.0005f);
	}
	
	public override void Update()
	{
		if(state == Enums.ItemStateType.Subindo)
		{
			float velocity = Time.deltaTime * SpeedActual;
			transform.Translate(Vector3.up * velocity); // Sobe a caixa
			
			// Because opening the prompt sets IsPaused, no box opens another prompt until the
			// pause is cleared.
			if(!SceneProperties.Instance.IsPaused)
			{
				if(StorageManager.Instance.GetTutorialPandoraState() == 1)
				{
					if(myTransform.position.y > POS_Y_TUTORIAL_BOX)
					{
						SceneProperties.Instance.IsPaused = true;

						// Boxes at x of -0.13 or less get the right-side prompt placed 0.1972 to
						// their left; others get the left-side prompt 0.7628 to their left, both
						// 0.3215 above and 0.5 nearer in z.
						if(myTransform.position.x <= -0.13f)
						{
							tutorialBox = (GameObject) Instantiate(Resources.Load("TutorialPandoraRight"));

							// Posiciona o prefab junto da caixa
							tutorialBox.transform.position = new Vector3(myTransform.position.x - 0.1972f,
						                                             myTransform.position.y + 0.3215f,
						                                             myTransform.position.z - 0.5f);
						}
						else
						{
							tutorialBox = (GameObject) Instantiate(Resources.Load("TutorialPandoraLeft"));

							// Posiciona o prefab junto da caixa
							tutorialBox.transform.position = new Vector3(myTransform.position.x - 0.7628f,
						                                             myTransform.position.y + 0.3215f,
						                                             myTransform.position.z - 0.5f);
						}
					}
				}
			}
		
			// A box that reaches the top is pooled with no effect, score or penalty.
			if(myTransform.position.y > Constantes.LIMIT_Y_UP)
			{
				DestroiFim();
			}
		}
	}
	
	private void DestroiFim()
	{
		//vai deletar o proprio objeto
		Util.SendItemToPool(gameObject);
	}
	
	protected override void Toque()
	{
		// When not paused, any touch explodes the box; the else branch handles the tutorial pause.
		if(!SceneProperties.Instance.IsPaused)
		{
			// Desencadeia a animação da explosão da caixa de pandora
			GameObject pandorasExplosion = 
				SpawnManager.Instance.InstantiateObjectFromPool(Strings.AnimationNames.PANDORAS_EXPLOSION);
			pandorasExplosion.GetComponent<PandoraExplosion>().PlayAnim();
			pandorasExplosion.transform.position = 
				new Vector3(transform.position.x, transform.position.y, 
				            transform.position.z - 0.05f);

			Util.SendItemToPool(gameObject); // Envia para pool
			
			// A power is rolled only when none of the three is active, so a box touched during a
			// power gives the explosion and nothing else.
			if(!SceneProperties.Instance.IsPowerCatFrenzyActive 
			   && !SceneProperties.Instance.IsPowerGoldenCatActive 
			   && !SceneProperties.Instance.IsPowerSuperMouseActive)
			{
				// Random.Range with int arguments returns 0 to 99; each power gets the rolls up to
				// its threshold, so thresholds of 33 and 66 give super mouse 34 rolls, golden cat
				// 33 and cat frenzy 33.
				float power = Random.Range(0, 100);
				
				if(power <= 100/Constantes.NUMBER_OF_PANDORA_POWERS)
				{
					SceneProperties.Instance.IsPowerSuperMouseActive = true;
				}
				else if(power <= 200/Constantes.NUMBER_OF_PANDORA_POWERS)
				{
					SceneProperties.Instance.IsPowerGoldenCatActive = true;
				}
				else
				{
					SceneProperties.Instance.IsPowerCatFrenzyActive = true;
				}

				//Troca o background para a nova fundo dos poderes
				SceneProperties.Instance.ChangeBackgroundToSunRay();

				MusicChanger.Instance.needToChangeMusic = false;

				MissionManager.Instance.UpdateMission(Enums.Missions.Get1Box);
				MissionManager.Instance.UpdateMission(Enums.Missions.Get3Boxes);
				MissionManager.Instance.UpdateMission(Enums.Missions.Get5Boxes);
				MissionManager.Instance.UpdateMission(Enums.Missions.Get7Boxes);

				// Power music starts only when the stored music state is 1.
				if(StorageManager.Instance.GetMusicState() == 1)
					MusicPlayer.Instance.PlayMusic(Enums.Musics.Power, true);
			}
		}
		else
		{
			// A touch during a pause that this box's tutorial did not cause is ignored.
			if(tutorialBox != null)
			{
				//desativa o flag do tutorial
				StorageManager.Instance.SetTutorialPandoraState(0);

				Destroy(tutorialBox); // Remove a caixa de tutorial da tela
				SceneProperties.Instance.IsPaused = false;

				// Desencadeia a animação da explosão da caixa de pandora
				GameObject pandorasExplosion = 
					SpawnManager.Instance.InstantiateObjectFromPool(Strings.AnimationNames.PANDORAS_EXPLOSION);
				pandorasExplosion.GetComponent<PandoraExplosion>().PlayAnim();
				pandorasExplosion.transform.position = 
					new Vector3(transform.position.x, transform.position.y, 
					            transform.position.z - 0.05f);

				Util.SendItemToPool(gameObject); // Envia para pool

				if(!SceneProperties.Instance.IsPowerCatFrenzyActive 
				   && !SceneProperties.Instance.IsPowerGoldenCatActive 
				   && !SceneProperties.Instance.IsPowerSuperMouseActive)
				{
					float power = Random.Range(0, 100);
					
					if(power <= 100/Constantes.NUMBER_OF_PANDORA_POWERS)
					{
						SceneProperties.Instance.IsPowerSuperMouseActive = true;
					}
					else if(power <= 200/Constantes.NUMBER_OF_PANDORA_POWERS)
					{
						SceneProperties.Instance.IsPowerGoldenCatActive = true;
					}
					else
					{
						SceneProperties.Instance.IsPowerCatFrenzyActive = true;
					}

					SceneProperties.Instance.ChangeBackgroundToSunRay();

					MusicChanger.Instance.needToChangeMusic = false;

					MissionManager.Instance.UpdateMission(Enums.Missions.Get1Box);
					MissionManager.Instance.UpdateMission(Enums.Missions.Get3Boxes);
					MissionManager.Instance.UpdateMission(Enums.Missions.Get5Boxes);
					MissionManager.Instance.UpdateMission(Enums.Missions.Get7Boxes);

					if(StorageManager.Instance.GetMusicState() == 1)
						MusicPlayer.Instance.PlayMusic(Enums.Musics.Power, true);
				}
			}				
		}
	}

	public void DestroyBySecondChance()
	{
		// Only boxes with z above -99 are pooled; anything at -99 or lower is left as is.
		if(transform.position.z > -99)
		{
			Util.SendToPool(gameObject);
		}
	}
}
