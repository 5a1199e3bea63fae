using UnityEngine;

/// <summary>
/// Heart item: rises at the current game speed, pauses the game once for its tutorial, and grants
/// one life when tapped.
/// </summary>
public class Vida : Item 
{	
	#region Variáveis
	
	/// <summary>
	/// Once the heart rises past this height, the tutorial pauses the game; it starts below this at
	/// posY = -1.70.
	/// </summary>
	private const float POS_Y_TUTORIAL = -1.12f;
	private Transform myTransform;
	private GameObject tutorialLife;
	private float posY = -1.70f;
	#endregion
	
	
	#region Funções da Unity
	void Start()
	{
		myTransform = transform;
		myTransform.position = new Vector3(myTransform.position.x, posY, myTransform.position.z);
		myTransform.GetComponent<BoxCollider>().size = Constantes.BOX_SIZE_LIFE;
	}
	
	public override void Update ()
	{
		if(state == Enums.ItemStateType.Subindo)
		{	
			//Move o coração para cima com a velocidade do Jogo Atual
			float amtToMove = Time.deltaTime * SpeedActual;
			myTransform.Translate(Vector3.up * amtToMove);
			
			//Testa se podemos exibir o tutorial da girafa para as vidas
			if(!SceneProperties.Instance.IsPaused && StorageManager.Instance.GetTutorialHeartState() == (int)Enums.FirstTutorialPlayState.PLAY)
			{
				//Testa se a posição do coração é maior que a posição do bloqueio para tutorial
				if(myTransform.position.y > POS_Y_TUTORIAL)
				{
					//Exibe o tutorial da vida de acordo com a posição do coração
					SceneProperties.Instance.IsPaused = true;
					// A heart at x <= -0.31 gets the right-side prompt and any heart further right
					// gets the left one, keeping the prompt on the board.
					if(myTransform.position.x <= -.31f)
					{
						tutorialLife = (GameObject)Instantiate(Resources.Load("TutorialHeartRight"));
						tutorialLife.transform.position = new Vector3(myTransform.position.x - .117f, myTransform.position.y + .15f, myTransform.position.z);
					}
					else
					{
						tutorialLife = (GameObject)Instantiate(Resources.Load("TutorialHeartLeft"));
						tutorialLife.transform.position = new Vector3(myTransform.position.x - .52f, myTransform.position.y + .15f, myTransform.position.z);
					}
				}
			}
			
			if(myTransform.position.y > Constantes.LIMIT_Y_UP) //destroi quando passa da borda
			{
				DestroiFim();
			}
		}
	}
	#endregion
	
	//MÉTODO DE TOQUE NA VIDA
	protected override void Toque() 
	{
		// While paused, a tap only counts if it is on the heart whose tutorial is open, which also
		// dismisses that tutorial.
		if(!SceneProperties.Instance.IsPaused)
		{
			//envia o comando de destruição dos gatos perto do Item
			Collider[] hitColliders = Physics.OverlapSphere(this.transform.position, Constantes.RADIUS_COLISION);
			foreach (Collider col in hitColliders)
			{
				col.gameObject.SendMessage("Destruir", Enums.MouseDownAction.Life, SendMessageOptions.DontRequireReceiver);
			}
			
			//AQUI ENTRA O EFEITO DE GANHAR A VIDA E O SOM
			SceneProperties.Instance.ChangeLife(1);
			
			SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Life);
			
			//envia para a Pool na posição ZERO
			Util.SendItemToPool(myTransform.gameObject);
		}
		else
		{
			if(tutorialLife != null)
			{
				// Marks the tutorial as done before unpausing so it cannot open again.
				StorageManager.Instance.SetTutorialHeartState(0);
				Destroy(tutorialLife);
				SceneProperties.Instance.IsPaused = false;
				
				//envia o comando de destruição dos gatos perto do Item
				Collider[] hitColliders = Physics.OverlapSphere(this.transform.position, Constantes.RADIUS_COLISION);
				foreach (Collider col in hitColliders)
				{
					col.gameObject.SendMessage("Destruir", Enums.MouseDownAction.Life, SendMessageOptions.DontRequireReceiver);
				}
				
				//AQUI ENTRA O EFEITO DE GANHAR A VIDA E O SOM
				SceneProperties.Instance.ChangeLife(1);
				
				SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Life);
				
				//envia para a Pool na posição ZERO
				Util.SendItemToPool(myTransform.gameObject);
			}
		}
	}
	
	private void DestroiFim()
	{
		//envia para a Pool na posição ZERO
		Util.SendItemToPool(myTransform.gameObject);
	}
	
	//Método de destruição da vida vindo do modo de sobrevivência
	public void DestroyBySurvivalMode()
	{
		//envia para a Pool na posição ZERO
		Util.SendItemToPool(myTransform.gameObject);
	}
}
