using UnityEngine;

/// <summary>
/// Base of every piece that rises up the board in a group. It rises at Speed times the spawn
/// difficulty, frees its group's slot once past the crossing line and leaves through
/// DestroyWhenReachTop at the top. Every hit arrives through Destruir, which calls the piece's own
/// DestroyBy* hook.
/// </summary>
public abstract class Veiculo : MonoBehaviour 
{
	#region Variaveis
	/// <summary>
	/// Subclasses may set it before base.Start; Start sets it again to the same transform.
	/// </summary>
	protected Transform				myTransform;
	public Enums.VeiculoStateType	state;
	/// <summary>
	/// Set once the group has been told that this piece no longer holds a slot, so the group is
	/// told only once per life; Util.SendToPool tells it for a piece that leaves before the line.
	/// </summary>
	public bool						alreadyCrossLine;
	public float					Speed;
	/// <summary>
	/// Read from SpawnManager.Dificuldade on every spawn, so a piece keeps the value of its own
	/// wave.
	/// </summary>
	protected float					Dificuldade = 1f;
	#endregion
	
	#region Hooks
	protected abstract void DestroyWhenReachTop();
	
	/// <summary>
	/// Missil is true when the piece is caught by another piece's blast rather than tapped.
	/// </summary>
	public abstract void DestroyByTouch(bool Missil);
	
	public abstract void DestroyByPowerFrenzyCat();
	
	/// <summary>
	/// Only the pieces that answer the dynamite override it; the others are spared.
	/// </summary>
	protected virtual void DestroyByAtomic()
	{
	}
	
	/// <summary>
	/// A heart's burst takes only the pieces that override it; humans and traps are spared.
	/// </summary>
	protected virtual void DestroyByLife()
	{
	}
	
	/// <summary>
	/// A sword swipe counts as a tap, as it does for items.
	/// </summary>
	protected virtual void DestroyBySword()
	{
		DestroyByTouch(false);
	}
	
	protected virtual void DestroyByCannon()
	{
		DestroyByTouch(false);
	}
	
	protected virtual void DestroyByBomb()
	{
		DestroyByTouch(false);
	}
	#endregion
	
	//***************************************************************************************************************//
	//*****************************FUNCÕES NATIVAS DA UNITY**************************************************//
	#region Funções Nativas
	/// <summary>
	/// A piece made by the pool starts here; a reused one gets only InitializaVars from the pool.
	/// Subclasses that set Speed after base.Start keep their own value.
	/// </summary>
	public virtual void Start()
	{
		myTransform = transform;
		
		// Velocidade de subida de cada tipo
		if(this is Gato)
			Speed = Constantes.SPEED_CAT;
		else if(this is Rato)
			Speed = Constantes.SPEED_MOUSE;
		else if(this is MissileGuided)
			Speed = Constantes.SPEED_MISSILE_GUIDED;
		else if(this is Missil)
			Speed = Constantes.SPEED_MISSILE;
		else if(this is TrapCat)
			Speed = Constantes.SPEED_TRAP_CAT;
		else if(this is ZigZag)
			Speed = Constantes.SPEED_ZIGZAG;
		else if(this is CloudAnim)
			Speed = Constantes.SPEED_CLOUD;
		
		InitializaVars();
	}
	
	/// <summary>
	/// Runs on every reuse from the pool, so each life starts rising with the line not yet crossed.
	/// </summary>
	public virtual void InitializaVars()
	{
		state = Enums.VeiculoStateType.Subindo;
		alreadyCrossLine = false;
		Dificuldade = SpawnManager.Instance.Dificuldade;
	}
	
	/// <summary>
	/// Common life of the pieces with no movement of their own: rise, free the group's slot at the
	/// crossing line and leave at the top.
	/// </summary>
	public virtual void Update()
	{
		if(state == Enums.VeiculoStateType.Subindo)
		{
			float dist = Speed * Dificuldade * Time.deltaTime;
			myTransform.Translate(Vector3.up * dist);
			
			// libera o slot do grupo uma vez so
			if(myTransform.position.y > Constantes.POS_Y_LIBERA_SLOT && !alreadyCrossLine)
			{
				alreadyCrossLine = true;
				myTransform.parent.GetComponent<Grupo>().veiculo_PassouDaLinha();
			}
			
			if(myTransform.position.y > Constantes.POS_Y_LIMIT_UP)
			{
				DestroyWhenReachTop();
			}
		}
	}
	#endregion 	//Funções Nativas da Unity
	//***************************************************************************************************************//
	
	
	//***************************************************************************************************************//	
	//*********************************************FUNÇÕES*******************************************//
	#region Funções
	/// <summary>
	/// Sends each action to its hook; a pooled piece ignores every action.
	/// </summary>
	public void Destruir(Enums.MouseDownAction action)
	{
		if(state == Enums.VeiculoStateType.InPool)
		{
			return;
		}
		
		switch(action)
		{
		case Enums.MouseDownAction.Missile:
			DestroyByTouch(true);
			break;
		case Enums.MouseDownAction.Touch:
			DestroyByTouch(false);
			break;
		case Enums.MouseDownAction.Atomic:
			DestroyByAtomic();
			break;
		case Enums.MouseDownAction.Life:
			DestroyByLife();
			break;
		case Enums.MouseDownAction.Sword:
			DestroyBySword();
			break;
		case Enums.MouseDownAction.Cannon:
			DestroyByCannon();
			break;
		case Enums.MouseDownAction.Bomb:
			DestroyByBomb();
			break;
		}
	}
	
	/// <summary>
	/// A tap; ignored while the game is paused.
	/// </summary>
	public void CustomMouseDown()
	{
		if(!SceneProperties.Instance.IsPaused)
		{
			Destruir(Enums.MouseDownAction.Touch);
		}
	}
	
	/// <summary>
	/// Dragging only counts with the sword while unpaused, as for items.
	/// </summary>
	public void CustomMouseDrag()
	{
		if(!SceneProperties.Instance.IsPaused)
		{
			if(MouseHandlerGame.Instance.weaponType == Enums.WeaponType.Sword)
			{
				Destruir(Enums.MouseDownAction.Sword);
			}
		}
	}
	
	/// <summary>
	/// Sent by tutorial groups and called at game over; a pooled piece stays in the pool.
	/// </summary>
	public void StopVehicle()
	{
		if(state != Enums.VeiculoStateType.InPool)
		{
			state = Enums.VeiculoStateType.Parado;
		}
	}
	
	/// <summary>
	/// Sent by tutorial groups to their children; only a stopped piece starts rising again, so a
	/// missile already turned back keeps falling.
	/// </summary>
	public void StartVehicle()
	{
		if(state == Enums.VeiculoStateType.Parado)
		{
			state = Enums.VeiculoStateType.Subindo;
		}
	}
	
	/// <summary>
	/// Puts out the jetpack fire and the smoke of a piece that carries them, at game over.
	/// </summary>
	public void StopFire()
	{
		Transform fire = transform.FindChild(Strings.ObjectNames.FIRE_ANIMATION);
		if(fire != null)
		{
			fire.gameObject.SetActiveRecursively(false);
		}
		
		Transform smoke = transform.FindChild(Strings.ObjectNames.SMOKE);
		if(smoke != null)
		{
			smoke.gameObject.SetActiveRecursively(false);
		}
	}
	
	/// <summary>
	/// The second chance clears the board: every piece in play goes back to the pool without
	/// costing a life.
	/// </summary>
	public void DestroyBySecondChance()
	{
		if(state != Enums.VeiculoStateType.InPool)
		{
			Util.SendToPool(gameObject);
		}
	}
	#endregion 	//Funções
	//***************************************************************************************************************//
}
