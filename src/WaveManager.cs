using UnityEngine;
using System.Collections;

/// <summary>
/// Runs the waves of a match. Each wave plays its level's tutorial while that tutorial is pending,
/// then lets groups spawn for WAVE_DURATION_TIME seconds, waits for the board to empty and moves
/// to the next level. The loop is SpawnManager.PrepareBrokers -> StartWave -> PrepareBrokers.
/// </summary>
public class WaveManager : MonoBehaviour 
{
	#region Variaveis
	/// <summary>
	/// Index into SpawnManager's ChanceGruposLevel* arrays; the tutorials sit at levels 0 to 12.
	/// It stops rising at the mode's last wave.
	/// </summary>
	public int Level;
	/// <summary>
	/// Level of the last group spawned, set by SpawnManager.
	/// </summary>
	public int ActualLevel;
	/// <summary>
	/// Waves started in this match, 1 for the first; it keeps counting after Level stops.
	/// </summary>
	public int IncrementalLevel;
	/// <summary>
	/// True while a tutorial group is on the board; its VehicleTrigger clears it on leaving.
	/// </summary>
	public bool waitingTutorialEvent;
	/// <summary>
	/// True while a tutorial animation layer is shown; Tutorial_Continue clears it.
	/// </summary>
	public bool waitingTutorialAnim;
	/// <summary>
	/// True for the whole tutorial of a wave, animation and event.
	/// </summary>
	public bool waitingTutorial;
	/// <summary>
	/// True once the wave time is over: no new group spawns until the next wave.
	/// </summary>
	public bool waitingEndWave;
	
	private int lastLevel;
	#endregion
	
	#region Propriedades
	public static WaveManager Instance { get; private set; }
	#endregion
	
	//***************************************************************************************************************//
	//*****************************FUNCÕES NATIVAS DA UNITY**************************************************//
	#region Funções Nativas
	void Awake()
	{
		Instance = this;
	}
	
	/// <summary>
	/// Hardcore starts at its own wave and plays its own number of levels; the other modes start at
	/// level 0.
	/// </summary>
	void Start()
	{
		if(Util.gameType == Enums.GameType.Hardcore)
		{
			Level = Constantes.INITIAL_WAVE_HARD_MODE;
			lastLevel = Constantes.INITIAL_WAVE_HARD_MODE + Constantes.NUMBER_OF_WAVES_HARD_MODE - 1;
		}
		else
		{
			Level = 0;
			lastLevel = Constantes.NUMBER_OF_WAVES_NORMAL_MODE - 1;
		}
		
		ActualLevel = Level;
		IncrementalLevel = 0;
		
		SpawnManager.Instance.PrepareBrokers();
	}
	
	void OnDestroy()
	{
		Instance = null;
	}
	#endregion 	//Funções Nativas da Unity
	//***************************************************************************************************************//
	
	
	//***************************************************************************************************************//	
	//*********************************************FUNÇÕES*******************************************//
	#region Funções
	/// <summary>
	/// Started by SpawnManager.PrepareBrokers once the brokers of the level are ready.
	/// </summary>
	public IEnumerator StartWave()
	{
		// Espera um quadro, para que todos os Start da cena tenham rodado
		yield return null;
		
		IncrementalLevel++;
		waitingEndWave = false;
		
		DisableLearnedTutorials();
		
		#region Tutorial
		Enums.Layer animLayer;
		if(IsTutorialPending(out animLayer))
		{
			waitingTutorial = true;
			
			// The animation layer freezes scaled time, so the waits here count frames.
			waitingTutorialAnim = true;
			MainManager.Instance.AddLayer(animLayer);
			while(waitingTutorialAnim)
			{
				yield return null;
			}
			Time.timeScale = SceneProperties.Instance.IsPaused ? 0f : 1f;
			
			// SpawnManager builds the level's tutorial group while this is set.
			waitingTutorialEvent = true;
			SpawnManager.Instance.SpawnNewGroup(false);
			while(waitingTutorialEvent)
			{
				yield return null;
			}
			
			waitingTutorial = false;
		}
		#endregion
		
		#region Onda
		SpawnManager.Instance.SpawnNewGroup(false);
		SpawnPandorasBox();
		
		yield return new WaitForSeconds(Constantes.WAVE_DURATION_TIME);
		
		// Fim da onda: nenhum grupo novo, espera o tabuleiro esvaziar
		waitingEndWave = true;
		while(SpawnManager.Instance.OnScreen > 0 && !SceneProperties.Instance.IsGameOvering)
		{
			yield return null;
		}
		
		if(SceneProperties.Instance.IsGameOvering)
		{
			yield break;
		}
		#endregion
		
		if(Level < lastLevel)
		{
			Level++;
		}
		
		SpawnManager.Instance.PrepareBrokers();
	}
	
	/// <summary>
	/// The tutorial of this level, while its stored state is still 1 (pending), and the animation
	/// layer that introduces it.
	/// </summary>
	private bool IsTutorialPending(out Enums.Layer animLayer)
	{
		StorageManager storage = StorageManager.Instance;
		animLayer = Enums.Layer.AnimCatMouse;
		int state = 0;
		
		switch(Level)
		{
		case Constantes.LevelTutorialCatMouse:
			state = storage.GetTutorialCatMouseState();
			animLayer = Enums.Layer.AnimCatMouse;
			break;
		case Constantes.LevelTutorialSword:
			state = storage.GetTutorialSwordState();
			animLayer = Enums.Layer.AnimSword;
			break;
		case Constantes.LevelTutorialDynamite:
			state = storage.GetTutorialDynamiteState();
			animLayer = Enums.Layer.AnimDynamite;
			break;
		case Constantes.LevelTutorialMissile:
			state = storage.GetTutorialMissileState();
			animLayer = Enums.Layer.AnimMissile;
			break;
		case Constantes.LevelTutorialCannon:
			state = storage.GetTutorialCannonState();
			animLayer = Enums.Layer.AnimCannon;
			break;
		case Constantes.LevelTutorialMissileGuided:
			state = storage.GetTutorialMissileGuidedState();
			animLayer = Enums.Layer.AnimMissileGuided;
			break;
		case Constantes.LevelTutorialZigzag:
			state = storage.GetTutorialZigZagState();
			animLayer = Enums.Layer.AnimZigzag;
			break;
		case Constantes.LevelTutorialTrapCat:
			state = storage.GetTutorialTrapCatState();
			animLayer = Enums.Layer.AnimTrapCat;
			break;
		case Constantes.LevelTutorialCatDisguised:
			state = storage.GetTutorialCatDisguisedState();
			animLayer = Enums.Layer.AnimCatDisguised;
			break;
		}
		
		return state == 1;
	}
	
	/// <summary>
	/// A player who reaches the WAVE_DISABLE_* wave of a tutorial has learnt it: it is closed for
	/// good (state 0), like a tutorial closed by TutorialManager.
	/// </summary>
	private void DisableLearnedTutorials()
	{
		StorageManager storage = StorageManager.Instance;
		VelderixFlurryManager flurry = VelderixFlurryManager.Instance;
		
		if(Level >= Constantes.WAVE_DISABLE_CAT_MOUSE && storage.GetTutorialCatMouseState() == 1)
		{
			storage.SetTutorialCatMouseState(0);
			flurry.FlurryEvent(Enums.FlurryStrings.DisableTutorialCatMouse);
		}
		if(Level >= Constantes.WAVE_DISABLE_SWORD && storage.GetTutorialSwordState() == 1)
		{
			storage.SetTutorialSwordState(0);
			flurry.FlurryEvent(Enums.FlurryStrings.DisableTutorialSword);
		}
		if(Level >= Constantes.WAVE_DISABLE_DYNAMITE && storage.GetTutorialDynamiteState() == 1)
		{
			storage.SetTutorialDynamiteState(0);
		}
		if(Level >= Constantes.WAVE_DISABLE_MISSILE && storage.GetTutorialMissileState() == 1)
		{
			storage.SetTutorialMissileState(0);
			flurry.FlurryEvent(Enums.FlurryStrings.DisableTutorialMissile);
		}
		if(Level >= Constantes.WAVE_DISABLE_MISSILE_GUIDED && storage.GetTutorialMissileGuidedState() == 1)
		{
			storage.SetTutorialMissileGuidedState(0);
			flurry.FlurryEvent(Enums.FlurryStrings.DisableTutorialMissileGuided);
		}
		if(Level >= Constantes.WAVE_DISABLE_ZIGZAG && storage.GetTutorialZigZagState() == 1)
		{
			storage.SetTutorialZigZagState(0);
			flurry.FlurryEvent(Enums.FlurryStrings.DisableTutorialZigZag);
		}
		if(Level >= Constantes.WAVE_DISABLE_TRAP_CAT && storage.GetTutorialTrapCatState() == 1)
		{
			storage.SetTutorialTrapCatState(0);
			flurry.FlurryEvent(Enums.FlurryStrings.DisableTutorialTrapCat);
		}
		if(Level >= Constantes.WAVE_DISABLE_CAT_DISGUISED && storage.GetTutorialCatDisguisedState() == 1)
		{
			storage.SetTutorialCatDisguisedState(0);
			flurry.FlurryEvent(Enums.FlurryStrings.DisableTutorialCatDisguised);
		}
	}
	
	/// <summary>
	/// From LEVEL_MINIMUM_PANDORA on, a wave brings Pandora's box with a chance of
	/// CHANCE_TO_APPEAR_PANDORAS_BOX percent, rising from below the board at a random x.
	/// </summary>
	private void SpawnPandorasBox()
	{
		if(Level >= Constantes.LEVEL_MINIMUM_PANDORA && Random.Range(0, 100) < Constantes.CHANCE_TO_APPEAR_PANDORAS_BOX)
		{
			GameObject box = SpawnManager.Instance.InstantiateItemFromPool("PandorasBox");
			box.transform.position = new Vector3(Random.Range(-Constantes.PANDORA_POS_X_RANGE, Constantes.PANDORA_POS_X_RANGE), 
			                                     Constantes.PANDORA_POS_Y, 
			                                     Constantes.OrderByZAxis.Z_Pandora);
			box.GetComponent<PandorasBox>().state = Enums.ItemStateType.Subindo;
		}
	}
	#endregion 	//Funções
	//***************************************************************************************************************//
}
