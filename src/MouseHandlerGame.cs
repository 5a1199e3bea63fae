/*
 * Turns pointer events from the MouseHandler singleton into in-game slashes. Each handler raycasts
 * from the main camera and forwards CustomMouseDown, CustomMouseDrag or CustomMouseUp to whatever
 * it hits. It skips all work while the game is ending or a tutorial animation plays. A press
 * resets the gesture state and remembers the clicked object. Drags turn the gesture into a sword
 * once two samples are far enough apart, move a trail after the pointer, and end the sword after a
 * set number of drag calls. A release sends BreakCombo to the clicked object if nothing was hit,
 * then resets everything.
 */
using UnityEngine;
using static Enums;

public class MouseHandlerGame : MonoBehaviour 
{
	public const int MINIMUM_COUNTS_TO_SWORD = 6;
	public const float MINIMUM_DISTANCE_TO_SWORD = 0.06f;
	/// <summary>
	/// Indexed by the stored sword state: with state 2 the sword ends after 60 drag calls since the
	/// press.
	/// </summary>
	public static readonly int[] COUNTS_TO_END_SWORD = new int[]{20, 40, 60, 80}; // Normal, blueSword, redSword, darkSword
	int dragCallsCounter;
	public WeaponType weaponType;
	public bool AlreadyUsed;
	public GameObject PrefabCubeTrail;
	public GameObject PrefabCubeTrailJedi;
	public GameObject PrefabTrailBounty01;
	public GameObject PrefabTrailBounty02;
	public GameObject PrefabTrailBounty03;
	public GameObject PrefabTrailBounty04;
		
	Vector3 posActual = Vector3.zero;
	Vector3 posPast = Vector3.zero;
	GameObject cubeTrail;
	bool hitThing;
	bool hitWithSword;
	bool alreadyPlaysound = false;
	RaycastHit gameObjectClicked;
	public bool hasABombInGame;
	
	public static MouseHandlerGame Instance {get; private set;}
	
	void Awake()
	{
		Instance = this;
	}

	void Start () 
	{
		Util.AssertTrue(PrefabTrailBounty01 != null && PrefabTrailBounty02 != null && 
		PrefabTrailBounty03 != null && PrefabTrailBounty04 != null, "Os prefabs dos trails da versao Bounty nao foram setados!");
				
		MouseHandler mouseHandler = MouseHandler.Instance;
		mouseHandler.MouseDown += handler_MouseDown;
		mouseHandler.MouseDrag += handler_MouseDrag;
		mouseHandler.MouseUp += handler_MouseUp;
	}
	
	void handler_MouseDown(object sender, MouseEventArgs e)
	{
		if(!SceneProperties.Instance.IsGameOvering && !WaveManager.Instance.waitingTutorialAnim)
		{
		Ray ray = Camera.main.ScreenPointToRay(e.Position);
		RaycastHit hit;
		if (Physics.Raycast(ray,out hit) ) 
		{
			hit.collider.transform.SendMessage("CustomMouseDown", SendMessageOptions.DontRequireReceiver);
			
			dragCallsCounter = 0;
			weaponType = WeaponType.Nothing;
			
			// Both positions start at the click point, so the first drag measures its distance
			// from there.
			posPast = posActual = hit.point;
			AlreadyUsed = false;
			hitThing = false;
			hitWithSword = false;
			alreadyPlaysound = false;

			gameObjectClicked = hit;
			
			if(hit.transform.GetComponent<Veiculo>() != null || hit.transform.GetComponent<Item>() != null)
			{
				hitThing = true;	
			}
		}
		}
	}
				
	void handler_MouseDrag(object sender, MouseEventArgs e)
	{
		if(!AlreadyUsed && !SceneProperties.Instance.IsGameOvering && !SceneProperties.Instance.IsPaused && !WaveManager.Instance.waitingTutorialAnim) 
		{
			Ray ray = Camera.main.ScreenPointToRay(e.Position);
			RaycastHit hit;
			
			if (Physics.Raycast(ray,out hit))
			{
				// Se clicou em algo manda uma mensagem para aquele objeto como se tivesse sido clicado
				hit.collider.transform.SendMessage("CustomMouseDrag", SendMessageOptions.DontRequireReceiver);
				
				posPast = posActual;
				posActual = hit.point;
	            
				dragCallsCounter++;
				
	            // se é a primeira vez que o usuário clicou e se moveu
				if(weaponType == WeaponType.Nothing && Vector3.Distance(posPast, posActual) > MINIMUM_DISTANCE_TO_SWORD) 
				{
					weaponType = WeaponType.Sword;
					// The trail prefab depends on the Bounty build flag and the stored sword
					// state. States 3 and above use the fourth Bounty trail or the Jedi trail.
					if(Constantes.BOUNTY)
					{
						if(StorageManager.Instance.GetWeaponSwordState() == 0)
							cubeTrail = (GameObject)Instantiate(PrefabTrailBounty01);
						else if(StorageManager.Instance.GetWeaponSwordState() == 1)
							cubeTrail = (GameObject)Instantiate(PrefabTrailBounty02);
						else if(StorageManager.Instance.GetWeaponSwordState() == 2)
							cubeTrail = (GameObject)Instantiate(PrefabTrailBounty03);
						else
							cubeTrail = (GameObject)Instantiate(PrefabTrailBounty04);
					}
					else if(StorageManager.Instance.GetWeaponSwordState() < 3)
						cubeTrail = (GameObject)Instantiate(PrefabCubeTrail);
					else 
						cubeTrail = (GameObject)Instantiate(PrefabCubeTrailJedi);
				}
				
					// o vetor for menor que MINIMUM_DISTANCE_TO_SWORD o gesto não conta como sword, e sim como uma tacada de balão, por isso não fizemos else
	            
				if(weaponType == WeaponType.Sword && cubeTrail != null)
				{
					// The trail follows the hit point in x and y but keeps its own depth.
					cubeTrail.transform.position = new Vector3(posActual.x, posActual.y, cubeTrail.transform.position.z);
					
					if(hit.transform.GetComponent<Veiculo>() != null || hit.transform.GetComponent<Item>() != null)
					{						
						// quando isso acontece, significa que esse hit foi o causador do espetinho, portanto está mandando o sinal para o balão.
						hitWithSword = true;
						// alreadyPlaysound limits each gesture to one sword sound. Missiles get
						// the missile sound only when no thing was hit earlier in the gesture,
						// including at the press.
						if(hitWithSword && !alreadyPlaysound)
						{
							alreadyPlaysound = true;
							if(hit.transform.GetComponent<Missil>() == null && hit.transform.GetComponent<MissileGuided>() == null)
								SoundPlayer.Instance.PlaySound(SoundEffects.Sword);
							else
							{
								if(!hitThing)
								{
									SoundPlayer.Instance.PlaySound(SoundEffects.SwordMissile);
								}
							}
						}
						hitThing = true;
					}
					
					
					// dragCallsCounter counts every drag call since the press, including those
					// made before the gesture became a sword.
					if(dragCallsCounter >= COUNTS_TO_END_SWORD[StorageManager.Instance.GetWeaponSwordState()]) 
					{
						AlreadyUsed = true;
						Destroy(cubeTrail);
						cubeTrail = null;
					}
				}
			}
		}
	}
	
	void handler_MouseUp(object sender, MouseEventArgs e)
	{
		if(!SceneProperties.Instance.IsGameOvering && !SceneProperties.Instance.IsPaused && !WaveManager.Instance.waitingTutorialAnim)
		{
		Ray ray = Camera.main.ScreenPointToRay(e.Position);
		RaycastHit hit;
		// If the release ray hits nothing, the gesture state stays as it is until the next press
		// resets it.
		if(Physics.Raycast(ray,out hit))
		{
			hit.collider.transform.SendMessage("CustomMouseUp", SendMessageOptions.DontRequireReceiver);
			if(gameObjectClicked.collider != null && !hitThing && !WaveManager.Instance.waitingTutorial) // fix pra caso de acabar no cursor em cima de um balao apos o imperio
			{
				gameObjectClicked.collider.transform.SendMessage("BreakCombo", SendMessageOptions.DontRequireReceiver);
			}

			dragCallsCounter = 0;
			weaponType = WeaponType.Nothing;
			AlreadyUsed = false;
			hitThing = false;
			hitWithSword = false;
			alreadyPlaysound = false;
			
			if(cubeTrail != null)
			{
				Destroy(cubeTrail);
				cubeTrail = null;
			}
		}
		}
	}
}
