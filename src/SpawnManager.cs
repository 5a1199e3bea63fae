/*
 * Spawns waves of enemy groups and keeps reusable pools of spawned objects. PrepareBrokers builds
 * a weighted list of group assets that the current level allows, then starts the wave. After that,
 * each SpawnNewGroup call does one of three things: it picks a group by weight, it spawns a
 * one-time post-tutorial group, or, while a tutorial event is pending, it spawns that level's
 * tutorial group. The group's elements are built from the pools and parented under a new root. The
 * three pools find objects again by name and reuse them only once something else sets them
 * inactive.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Collections.Generic;

/// <summary>
/// Pairs a group asset with its selection weight, which GetBroker compares against a random value.
/// </summary>
public class Broker {
	#region Public Variables
	public ScriptableObject Obj;
	public float Weight;
	#endregion

	#region Constructor
	public Broker(ScriptableObject n, float w) {
		this.Obj = n;
		this.Weight = w;
	}
	#endregion
}

public class SpawnManager : MonoBehaviour 
{
	#region Variables exposed on Unity Inspector
    // Arrays de dificultade por level
    public int[] ChanceGruposLevelVeryHard;
    public int[] ChanceGruposLevelHard;
    public int[] ChanceGruposLevelMedium;
	public int[] ChanceGruposLevelEasy;
    public int[] ChanceGruposLevelVeryEasy;
    // Arrays de grupos por categoria de dificuldade
    public ScriptableObject[] GruposVeryHard;
    public ScriptableObject[] GruposHard;
    public ScriptableObject[] GruposMedium;
    public ScriptableObject[] GruposEasy;
    public ScriptableObject[] GruposVeryEasy;
	public ScriptableObject[] GruposOnlyCats;
	// Grupos de tutorial
	public ScriptableObject GruposTutorialCatMouse;
    public ScriptableObject GruposTutorialMissile;
    public ScriptableObject GruposTutorialMissileGuided;
    public ScriptableObject GruposTutorialTrapCat;
    public ScriptableObject GruposTutorialCatDisguised;
    public ScriptableObject GruposTutorialDynamite;
    public ScriptableObject GruposTutorialZigzag;
    public ScriptableObject GruposTutorialSword;
    public ScriptableObject GruposTutorialCannon;
	// Grupos de tutorial após primeiro uso
	public ScriptableObject GruposPosTutorialCatMouse;
    public ScriptableObject GruposPosTutorialSword;
    public ScriptableObject GruposPosTutorialMissile;
    public ScriptableObject GruposPosTutorialMissileGuided;
    public ScriptableObject GruposPosTutorialZigzag;
    public ScriptableObject GruposPosTutorialTrapCat;
    public ScriptableObject GruposPosTutorialCatDisguised;

	/// <summary>
	/// Start sets this to 1, so a value set in the inspector does not survive into play.
	/// </summary>
	public float Dificuldade = 1.0f;

	// Velocidades por level no modo praticar
	public float[] MultVelPorLevel;

    /// <summary>
    /// Incremented once per element spawned here; reset to 0 in Awake.
    /// </summary>
    public int OnScreen;
	
    /// <summary>
    /// Sum of all broker weights. PrepareBrokers rebuilds it, and it is the upper bound for the
    /// random draw in GetBroker.
    /// </summary>
    public float totalWeight = 0;

    // Prefabs 
    public GameObject prefabCat;
    public GameObject prefabMissile;
    public GameObject prefabMouse;
    public GameObject prefabCloud;
    public GameObject prefabTrapCat;
    public GameObject prefabCatDisguised;
    public GameObject prefabMissileGuided;
    public GameObject prefabVehicleTrigger;
    public GameObject prefabZigZag;

    public GameObject prefabExplosion;
    public GameObject prefabExplosionNormal;
    public GameObject prefabSplash;
    public GameObject prefabFirework;
    public GameObject prefabWarningSignal;
    public GameObject prefabPandoraExplosion;
    public GameObject prefabAargh;
    public GameObject prefabBoom;
    public GameObject prefabTextStreak;

    public GameObject prefabPandora;
    public GameObject prefabCoin;
    public GameObject prefabLife;
	#endregion

	#region Private variables
	/// <summary>
	/// Limits the post-tutorial group to one spawn per PrepareBrokers call; PrepareBrokers clears
	/// it.
	/// </summary>
	private bool alreadySpawnPosTutorialGroup = false;
	#endregion

	#region Public Variables
	/// <summary>
	/// Group assets with their weights, in very-easy to very-hard order. Frenzy mode depends on
	/// this order, because it trims the draw range from the end of the list.
	/// </summary>
	public List<Broker> brokers = new List<Broker>();

    // Lists que servem de pool para cada tipo de elemento
    public List<GameObject> pool = new List<GameObject>();
    public List<GameObject> poolObject = new List<GameObject>();
    public List<GameObject> poolItems = new List<GameObject>();

    // Lista que guarda os veículos que estão em mira na tela
    public List<GameObject> VehiclesToAim = new List<GameObject>();

    // Variaveis para determinar a folga de grupos na tela
    public string group_ultimate = string.Empty;
    /// <summary>
    /// Together with the two fields beside it, this forms a three-entry history that
    /// ChangeGroupName shifts, newest in group_ultimate.
    /// </summary>
    public string group_penultimate = string.Empty;
    public string group_antepenult = string.Empty;
	#endregion

	#region Public Properties
	/// <summary>
	/// Assigned in Awake, so other scripts can only use it after this object has woken; a second
	/// SpawnManager would replace it.
	/// </summary>
	public static SpawnManager Instance { get; private set; }
	#endregion
	#region Built-in Functions
    /// <summary>
    /// Only the pause side is handled. When the app is suspended during play, the game is marked
    /// paused and the Pause layer is added. Resuming leaves it paused until that layer is closed.
    /// </summary>
    void OnApplicationPause(bool pause)
    {
        if (pause && !SceneProperties.Instance.IsPaused && !SceneProperties.Instance.IsGameOvering)
        {
            SceneProperties.Instance.IsPaused = true;
            MainManager.Instance.AddLayer(Enums.Layer.Pause);
        }
    }

    void Awake()
    {
        Instance = this;
        this.OnScreen = 0;
    }

    void Start()
    {
        Dificuldade = 1;
    }
	#endregion
	#region Functions
	//	Divide os grupos em 5 arrays diferentes dependendo do nível de dificuldade possível dele
	public void PrepareBrokers() {
		// Resets the per-wave state so the post-tutorial group can spawn again and old weights
		// don't carry over.
		alreadySpawnPosTutorialGroup = false;
		totalWeight = 0;
		brokers.Clear ();
		// Keeps only groups whose RequiredLevel is at or below the current level.
		// WaveManager.Level is also used as the index into every chance array, so each array must
		// be longer than the highest level.
		var selectGroups = Array.FindAll<ScriptableObject>(GruposVeryEasy, group => ((Group)group).RequiredLevel <= WaveManager.Instance.Level);
		for (int i = 0; i < selectGroups.Length; i++) {

			// The category chance is split evenly across its selected groups using integer
			// division, so the share is truncated. For example, a chance of 10 over 3 groups gives
			// each group 3, and the category adds 9 to totalWeight. When a category has no
			// eligible groups the loop never runs, so it adds nothing and there is no division by
			// zero.
			brokers.Add(new Broker(selectGroups[i], ChanceGruposLevelVeryEasy[WaveManager.Instance.Level]/selectGroups.Length));
			// Adds the same truncated share that was stored in the broker, so totalWeight always
			// equals the sum of the broker weights.
			totalWeight += ChanceGruposLevelVeryEasy[WaveManager.Instance.Level] / selectGroups.Length;		
		}
		
		selectGroups = Array.FindAll<ScriptableObject>(GruposEasy, group => ((Group)group).RequiredLevel <= WaveManager.Instance.Level);
		for (int i = 0; i < selectGroups.Length; i++) {
			
			brokers.Add(new Broker(selectGroups[i], ChanceGruposLevelEasy[WaveManager.Instance.Level]/selectGroups.Length));
			totalWeight += ChanceGruposLevelEasy[WaveManager.Instance.Level] / selectGroups.Length;		
		}
		
		selectGroups = Array.FindAll<ScriptableObject>(GruposMedium, group => ((Group)group).RequiredLevel <= WaveManager.Instance.Level);
		for (int i = 0; i < selectGroups.Length; i++) {
			
			brokers.Add(new Broker(selectGroups[i], ChanceGruposLevelMedium[WaveManager.Instance.Level]/selectGroups.Length));
			totalWeight += ChanceGruposLevelMedium[WaveManager.Instance.Level] / selectGroups.Length;		
		}
		
		selectGroups = Array.FindAll<ScriptableObject>(GruposHard, group => ((Group)group).RequiredLevel <= WaveManager.Instance.Level);
		for (int i = 0; i < selectGroups.Length; i++) {
			
			brokers.Add(new Broker(selectGroups[i], ChanceGruposLevelHard[WaveManager.Instance.Level]/selectGroups.Length));
			totalWeight += ChanceGruposLevelHard[WaveManager.Instance.Level] / selectGroups.Length;		
		}
		
		selectGroups = Array.FindAll<ScriptableObject>(GruposVeryHard, group => ((Group)group).RequiredLevel <= WaveManager.Instance.Level);
		for (int i = 0; i < selectGroups.Length; i++) {
			
			brokers.Add(new Broker(selectGroups[i], ChanceGruposLevelVeryHard[WaveManager.Instance.Level]/selectGroups.Length));
			totalWeight += ChanceGruposLevelVeryHard[WaveManager.Instance.Level] / selectGroups.Length;		
		}
		
		// Starts the wave only after the brokers are built, because SpawnNewGroup draws from them.
		StartCoroutine(WaveManager.Instance.StartWave());
	}
	
	/// <summary>
	/// Roulette-wheel selection. A value r is drawn in the range 0 to totalWeight, and each
	/// broker's weight is subtracted from it in list order until r fits inside a weight. For
	/// weights 3, 3, 4 (total 10) and r = 5.2: 5.2 &gt; 3, so r becomes 2.2, which is within 3, and
	/// the second broker is picked. An empty list yields null.
	/// </summary>
	public static Broker GetBroker(List<Broker> brokers, float totalWeight) {

		Broker broker = null;
        
        // Unity's global random generator is reseeded from the clock's ticks, truncated to int, on
        // every call; this affects every other user of UnityEngine.Random too.
        UnityEngine.Random.seed = (int)DateTime.Now.Ticks;
        var r = UnityEngine.Random.Range(0, totalWeight);
        
        foreach (var item in brokers)
        {
            if (r <= item.Weight)
            {
                broker = item;
                break;
            }
            else
                r -= item.Weight;
        }
        
        return broker;
	}

    // Instancia novo grupo obtendo através da Wave Manager o level atual e sua chance de dificuldade, selecinando um grupo de inimigos de lá
    public void SpawnNewGroup(bool lastOnFire = false)
	{	
		// While a tutorial event is pending, only the tutorial group for the current level is
		// spawned (else branch); otherwise a regular group is chosen.
		if(!WaveManager.Instance.waitingTutorialEvent) {
			// Nothing is spawned while a second chance is starting, or at the end of a wave unless
			// the caller passes lastOnFire.
			if ((WaveManager.Instance.waitingEndWave && !lastOnFire) || SceneProperties.Instance.startingSecondChance)
				return;
			else {
				if(SceneProperties.Instance.IsGameOvering) {
					return;
				}
				else {
					Broker groupBroker = null;
					// Pega nível atual
					WaveManager level = WaveManager.Instance;
					// Pega instancia de StorageManager
					StorageManager storageManager = StorageManager.Instance;
					string groupNameTemp = string.Empty;
					// Spawns the post-tutorial group once, in place of a random one, when the
					// current level is a tutorial level whose stored state is 1. Dynamite and
					// cannon levels have no such branch and go straight to the weighted draw.
					if(level.Level == Constantes.LevelTutorialCatMouse && storageManager.GetTutorialCatMouseState() == 1 && !alreadySpawnPosTutorialGroup) {
						alreadySpawnPosTutorialGroup = true;
						groupNameTemp = GruposPosTutorialCatMouse.name;
					} else if(level.Level == Constantes.LevelTutorialSword && storageManager.GetTutorialSwordState() == 1 && !alreadySpawnPosTutorialGroup) {
						alreadySpawnPosTutorialGroup = true;
						groupNameTemp = GruposPosTutorialSword.name;
					} else if(level.Level == Constantes.LevelTutorialMissile && storageManager.GetTutorialMissileState() == 1 && !alreadySpawnPosTutorialGroup) {
						alreadySpawnPosTutorialGroup = true;
						groupNameTemp = GruposPosTutorialMissile.name;
					} else if(level.Level == Constantes.LevelTutorialMissileGuided && storageManager.GetTutorialMissileGuidedState() == 1 && !alreadySpawnPosTutorialGroup) {
						alreadySpawnPosTutorialGroup = true;
						groupNameTemp = GruposPosTutorialMissileGuided.name;
					} else if(level.Level == Constantes.LevelTutorialZigzag && storageManager.GetTutorialZigZagState() == 1 && !alreadySpawnPosTutorialGroup) {
						alreadySpawnPosTutorialGroup = true;
						groupNameTemp = GruposPosTutorialZigzag.name;
					} else if(level.Level == Constantes.LevelTutorialTrapCat && storageManager.GetTutorialTrapCatState() == 1 && !alreadySpawnPosTutorialGroup) {
						alreadySpawnPosTutorialGroup = true;
						groupNameTemp = GruposPosTutorialTrapCat.name;
					} else if(level.Level == Constantes.LevelTutorialCatDisguised && storageManager.GetTutorialCatDisguisedState() == 1 && !alreadySpawnPosTutorialGroup) {
						alreadySpawnPosTutorialGroup = true;
						groupNameTemp = GruposPosTutorialCatDisguised.name;
					} else {
						// Seleciona da lista de Brokers o vetor de grupos da dificuldade correspondente ao level atual e sorteia
						do {
							if(!SceneProperties.Instance.IsPowerCatFrenzyActive) {
								groupBroker = GetBroker(brokers, totalWeight);
							} else {
								// Obtem o total weight
								float frenzyWeight = totalWeight;
								// Very-hard brokers come last in the list, so shrinking the draw
								// range by the very-hard chance keeps r out of most of their span
								// during frenzy. The subtraction only happens when the chance is
								// below totalWeight, so the range never drops to zero or below.
								if(ChanceGruposLevelVeryHard[level.Level] < totalWeight)
									frenzyWeight -= ChanceGruposLevelVeryHard[level.Level];
								groupBroker = GetBroker(brokers, frenzyWeight);
							}

						} while(groupBroker.Obj == null);
						groupNameTemp = groupBroker.Obj.name;
					}
					// Muda o nome do grupo na lista de spawns na cena de praticar
					ChangeGroupName(groupNameTemp);
					GameObject newGroup = new GameObject();
					newGroup.AddComponent<Grupo>();
					newGroup.GetComponent<Grupo>().isOnFire = lastOnFire;
					// The group is reloaded from Resources by the asset's name, so every group
					// asset must sit in a Resources folder under that same name.
					Group loadGroup = (Group)Resources.Load(groupNameTemp);
					// names and positions are parallel lists with one entry per element; a length
					// mismatch throws rather than spawning a partial group.
					if (loadGroup.names.Count == loadGroup.positions.Count)
					{
						level.ActualLevel = level.Level;
						for (int i = 0; i < loadGroup.positions.Count; i++)
						{
							// In frenzy mode every element becomes a Cat at the same position,
							// except MissileGuided and Cloud entries, which are dropped and not
							// counted in OnScreen.
							if(SceneProperties.Instance.IsPowerCatFrenzyActive) {
								if(loadGroup.names[i] != "MissileGuided" && loadGroup.names[i] != "Cloud") {
									GameObject aux = InstantiateFromPool("Cat");
									this.OnScreen++;
									aux.transform.position = new Vector3(loadGroup.positions[i].x, loadGroup.positions[i].y, loadGroup.positions[i].z);
									// Parenting keeps the element's world position, because the
									// new root still sits at the origin at this point.
									aux.transform.parent = newGroup.transform;
								}
							} else {
								GameObject aux = InstantiateFromPool(loadGroup.names[i]);
								this.OnScreen++;
								aux.transform.position = new Vector3(loadGroup.positions[i].x, loadGroup.positions[i].y, loadGroup.positions[i].z);
								aux.transform.parent = newGroup.transform;
							}
						}
					}
					else
						throw new System.Exception("!!! ERRO !!! Player - Arquivo do grupo está errado");

					// Moving the root after its children are attached shifts them all by (0, -3,
					// 5). For example, an element listed at (1, 2, 0) ends up at (1, -1, 5).
					newGroup.transform.position = new Vector3(0, -3f, 5f);
					// Called only after every element has been attached to the root.
					newGroup.gameObject.GetComponent<Grupo>().GetChildCount();
				}
			}
		} else {
			GameObject newGroup = new GameObject();
			newGroup.gameObject.AddComponent<GrupoTutorial>();
			Group loadGroup = null;
			// Each tutorial level has its own fixed group. Any other level value throws here,
			// which means a pending tutorial event on a non-tutorial level is an error.
			switch (WaveManager.Instance.Level) {
			case Constantes.LevelTutorialCatMouse:
				loadGroup = (Group)Resources.Load(GruposTutorialCatMouse.name);
				break;
			case Constantes.LevelTutorialMissile:
				loadGroup = (Group)Resources.Load(GruposTutorialMissile.name);
				break;
			case Constantes.LevelTutorialMissileGuided:
				loadGroup = (Group)Resources.Load(GruposTutorialMissileGuided.name);
				break;
			case Constantes.LevelTutorialTrapCat:
				loadGroup = (Group)Resources.Load(GruposTutorialTrapCat.name);
				break;
			case Constantes.LevelTutorialCatDisguised:
				loadGroup = (Group)Resources.Load(GruposTutorialCatDisguised.name);
				break;
			case Constantes.LevelTutorialDynamite:
				loadGroup = (Group)Resources.Load(GruposTutorialDynamite.name);
				break;
			case Constantes.LevelTutorialZigzag:
				loadGroup = (Group)Resources.Load(GruposTutorialZigzag.name);
				break;
			case Constantes.LevelTutorialSword:
				loadGroup = (Group)Resources.Load(GruposTutorialSword.name);
				break;
			case Constantes.LevelTutorialCannon:
				loadGroup = (Group)Resources.Load(GruposTutorialCannon.name);
				break;
			default:
				throw new System.Exception("!!! ERRO !!! SpawnManager - Número do level errado");
			}

			if (loadGroup.names.Count == loadGroup.positions.Count)
			{
				// Same layout and checks as the regular branch, but there is no frenzy
				// substitution and the root carries GrupoTutorial instead of Grupo.
				WaveManager.Instance.ActualLevel = WaveManager.Instance.Level;
				for (int i = 0; i < loadGroup.positions.Count; i++)
				{
					GameObject aux = InstantiateFromPool(loadGroup.names[i]);
					this.OnScreen++;
					aux.transform.position = new Vector3(loadGroup.positions[i].x, loadGroup.positions[i].y, loadGroup.positions[i].z);
					aux.transform.parent = newGroup.transform;
				}
			}
			else
				throw new System.Exception("!!! ERRO !!! SpawnManager - Arquivo do grupo está errado");
			
			// Same (0, -3, 5) shift of the whole group as in the regular branch.
			newGroup.transform.position = new Vector3(0, -3f, 5f);
			newGroup.gameObject.GetComponent<GrupoTutorial>().GetChildcount();
		}
	}

    #region Pool de objetos
	/// <summary>
	/// Looks for a reusable instance by comparing names, because Unity names instantiated copies
	/// after the prefab plus "(Clone)". Each prefab name must therefore match the string key used
	/// in the switch. The search is linear over every instance ever created; the pool never
	/// shrinks.
	/// </summary>
	public GameObject InstantiateFromPool(string name)
	{
		foreach (GameObject child in pool)
		{
			if ((child.transform).name == name + "(Clone)" && !child.active)
			{
				child.active = true;
                // Reused vehicles have their variables re-initialised, so state from their
                // previous life does not carry over. Newly created instances skip this step.
                if (child.GetComponent<Veiculo>())
                    child.GetComponent<Veiculo>().InitializaVars();
                return child;
			}
		}

        GameObject newChild;
		switch (name)
		{
            case "Cat":
				newChild = (GameObject)Instantiate(prefabCat);
				break;
			case "Missile":
				newChild = (GameObject)Instantiate(prefabMissile);
				break;
            case "Mouse":
				newChild = (GameObject)Instantiate(prefabMouse);
				break;
            case "Cloud":
				newChild = (GameObject)Instantiate(prefabCloud);
				break;
            case "TrapCat":
				newChild = (GameObject)Instantiate(prefabTrapCat);
				break;
            case "CatDisguised":
				newChild = (GameObject)Instantiate(prefabCatDisguised);
				break;
            case "MissileGuided":
				newChild = (GameObject)Instantiate(prefabMissileGuided);
				break;
            case "VehicleTrigger":
				newChild = (GameObject)Instantiate(prefabVehicleTrigger);
				break;
            case "ZigZag":
				newChild = (GameObject)Instantiate(prefabZigZag);
				break;
			default:
				// Unknown names throw before anything is added to the pool.
				throw new System.Exception("!!! ERRO !!! Player - Não existe prefab desse tipo");
		}
		pool.Add(newChild);

		return newChild;
	}

    /// <summary>
    /// Same reuse-by-name scheme as InstantiateFromPool, for effects, but with a separate pool and
    /// no re-initialisation on reuse.
    /// </summary>
    public GameObject InstantiateObjectFromPool(string name)
    {
        foreach (GameObject child in poolObject)
        {
            if (child.transform.name == name + "(Clone)" && !child.active)
            {
                child.active = true;
                return child;
            }
        }

        GameObject newChild;
        switch (name)
        {
            case "Explosion":
                newChild = (GameObject)Instantiate(prefabExplosion);
                break;
            case "ExplosionNormal":
                newChild = (GameObject)Instantiate(prefabExplosionNormal);
                break;
            case "Splash":
                newChild = (GameObject)Instantiate(prefabSplash);
                break;
            case "FireworkAnimated":
                newChild = (GameObject)Instantiate(prefabFirework);
                break;
            case "WarningSignal":
                newChild = (GameObject)Instantiate(prefabWarningSignal);
                break;
            case "PandorasExplosion":
                newChild = (GameObject)Instantiate(prefabPandoraExplosion);
                break;
            case "AarghOnomatopoeia":
                newChild = (GameObject)Instantiate(prefabAargh);
                break;
            case "BoomOnomatopoeia":
                newChild = (GameObject)Instantiate(prefabBoom);
                break;
            case "TextStreak":
                newChild = (GameObject)Instantiate(prefabTextStreak);
                break;
            default:
                throw new System.Exception("!!! ERRO !!! Player - Não existe prefab desse tipo");
        }

        poolObject.Add(newChild);

        return newChild;
    }

    /// <summary>
    /// Same scheme for collectible items, in their own pool, also without re-initialisation on
    /// reuse.
    /// </summary>
    public GameObject InstantiateItemFromPool(string name)
    {
        foreach (GameObject child in poolItems)
        {
            if (child.transform.name == name + "(Clone)" && !child.active)
            {
                child.active = true;
                return child;
            }
        }

        GameObject newChild;
        switch (name)
        {
            case "PandorasBox":
                newChild = (GameObject)Instantiate(prefabPandora);
                break;
            case "Coin":
                newChild = (GameObject)Instantiate(prefabCoin);
                break;
            case "Life":
                newChild = (GameObject)Instantiate(prefabLife);
                break;
            default:
                throw new System.Exception("!!! ERRO !!! Player - Não existe prefab desse tipo");
        }

        poolItems.Add(newChild);

        return newChild;
    }
    #endregion

    // Função para mudar o nome do último grupo que chegou na cena de praticar
    public void ChangeGroupName(string text)
    {
        // Shifts the history one step in order oldest-first, so no entry is overwritten before it
        // has been copied.
        group_antepenult = group_penultimate;
        group_penultimate = group_ultimate;
        group_ultimate = text;
    }
		#endregion
}
