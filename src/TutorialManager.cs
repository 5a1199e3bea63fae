/*
 * Counts in-game actions toward each tutorial's dismissal condition. Once a count reaches its
 * Constantes threshold while that tutorial's stored state is OPEN (and, for all but the sword, the
 * tutorial has already been seen), the tutorial is stored as CLOSE and the matching Disable event
 * is sent through VelderixFlurryManager. The cat/mouse tutorial needs both of its counters.
 * ShowMessageBox pauses the scene and fills the message box text.
 */
using UnityEngine;

public class TutorialManager : MonoBehaviour 
{
	/// <summary>
	/// Set in Awake; if several instances wake, the last one wins.
	/// </summary>
	public static TutorialManager Instance { get; private set; }
	
	/// <summary>
	/// Counters start at 0 and live only in this instance; the tutorial states they close are kept
	/// in StorageManager.
	/// </summary>
	int amountCondCat;
	int amountCondMouse;
	int amountCondMissile;
	int amountCondMissileGuided;
	int amountCondTrapCat;
	int amountCondCatDisguised;
	int amountCondZigZag;
	int amountCondSword;
	
	/// <summary>
	/// Either cat/mouse setter checks both counters, so the tutorial closes when the second of the
	/// two reaches its threshold, e.g. cat already at CONDITION_CAT and mouse then raised to
	/// CONDITION_MOUSE.
	/// </summary>
	public int AmountCondCat
	{
		get
		{
			return amountCondCat;
		}
		set
		{
			// Negative values are ignored and leave the counter unchanged.
			if (value >= 0)
			{
				amountCondCat = value;
				
				if (StorageManager.Instance.GetTutorialCatMouseState() == (int)AbstractMessageBoxState.StatusState.OPEN && 
					amountCondCat >= Constantes.CONDITION_CAT && amountCondMouse >= Constantes.CONDITION_MOUSE && StorageManager.Instance.GetTutorialAlreadySeen(Enums.TutorialAlreadySeen.TutoCatMouse))
				{
					// After this the state is no longer OPEN, so later sets fail the check and
					// neither store nor send anything again.
					StorageManager.Instance.SetTutorialCatMouseState((int)AbstractMessageBoxState.StatusState.CLOSE);
					//Enviar pro Flurry a mensagem para nao mostrar tutorial novamente
					VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.DisableTutorialCatMouse);
				}
			}
		}
	}
	
		public int AmountCondMouse
	{
		get
		{
			return amountCondMouse;
		}
		set
		{
			if (value >= 0)
			{
				amountCondMouse = value;
				
				// Same test as in AmountCondCat, since only one of the two counters changes per
				// set.
				if (StorageManager.Instance.GetTutorialCatMouseState() == (int)AbstractMessageBoxState.StatusState.OPEN && 
					amountCondCat >= Constantes.CONDITION_CAT && amountCondMouse >= Constantes.CONDITION_MOUSE && StorageManager.Instance.GetTutorialAlreadySeen(Enums.TutorialAlreadySeen.TutoCatMouse))
				{
					StorageManager.Instance.SetTutorialCatMouseState((int)AbstractMessageBoxState.StatusState.CLOSE);
					//Enviar pro Flurry a mensagem para nao mostrar tutorial novamente
					VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.DisableTutorialCatMouse);
				}
			}
		}
	}
		
	/// <summary>
	/// Single-counter pattern used by the remaining properties: ignore negatives, then close the
	/// tutorial once the count reaches its threshold.
	/// </summary>
	public int AmountCondMissile
	{
		get
		{
			return amountCondMissile;
		}
		set
		{
			if (value >= 0)
			{
				amountCondMissile = value;
				
				if (StorageManager.Instance.GetTutorialMissileState() == (int)AbstractMessageBoxState.StatusState.OPEN && 
					amountCondMissile >= Constantes.CONDITION_MISSILE && StorageManager.Instance.GetTutorialAlreadySeen(Enums.TutorialAlreadySeen.TutoMissile))
				{
					StorageManager.Instance.SetTutorialMissileState((int)AbstractMessageBoxState.StatusState.CLOSE);
					//Enviar pro Flurry a mensagem para nao mostrar tutorial novamente
					VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.DisableTutorialMissile);
				}
			}
		}
	}
	
	/// <summary>
	/// Closes the guided-missile tutorial, with its own state, threshold and seen flag.
	/// </summary>
	public int AmountCondMissileGuided
	{
		get
		{
			return amountCondMissileGuided;
		}
		set
		{
			if (value >= 0)
			{
				amountCondMissileGuided = value;
				
				if (StorageManager.Instance.GetTutorialMissileGuidedState() == (int)AbstractMessageBoxState.StatusState.OPEN && 
					amountCondMissileGuided >= Constantes.CONDITION_MISSILE_GUIDED && StorageManager.Instance.GetTutorialAlreadySeen(Enums.TutorialAlreadySeen.TutoMissileGuided))
				{
					StorageManager.Instance.SetTutorialMissileGuidedState((int)AbstractMessageBoxState.StatusState.CLOSE);
					//Enviar pro Flurry a mensagem para nao mostrar tutorial novamente
					VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.DisableTutorialMissileGuided);
				}
			}
		}
	}
	
	/// <summary>
	/// The trap counter is checked against the TutoTrap seen flag.
	/// </summary>
	public int AmountCondTrapCat
	{
		get
		{
			return amountCondTrapCat;
		}
		set
		{
			if (value >= 0)
			{
				amountCondTrapCat = value;
				
				if (StorageManager.Instance.GetTutorialTrapCatState() == (int)AbstractMessageBoxState.StatusState.OPEN && 
					amountCondTrapCat >= Constantes.CONDITION_TRAP_CAT && StorageManager.Instance.GetTutorialAlreadySeen(Enums.TutorialAlreadySeen.TutoTrap))
				{
					StorageManager.Instance.SetTutorialTrapCatState((int)AbstractMessageBoxState.StatusState.CLOSE);
					//Enviar pro Flurry a mensagem para nao mostrar tutorial novamente
					VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.DisableTutorialTrapCat);
				}
			}
		}
	}
	
	public int AmountCondCatDisguised
	{
		get
		{
			return amountCondCatDisguised;
		}
		set
		{
			if (value >= 0)
			{
				amountCondCatDisguised = value;
				
				if (StorageManager.Instance.GetTutorialCatDisguisedState() == (int)AbstractMessageBoxState.StatusState.OPEN && 
					amountCondCatDisguised >= Constantes.CONDITION_CAT_DISGUISED && StorageManager.Instance.GetTutorialAlreadySeen(Enums.TutorialAlreadySeen.TutoCatDisguised))
				{
					StorageManager.Instance.SetTutorialCatDisguisedState((int)AbstractMessageBoxState.StatusState.CLOSE);
					//Enviar pro Flurry a mensagem para nao mostrar tutorial novamente
					VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.DisableTutorialCatDisguised);
				}
			}
		}
	}
	
	public int AmountCondZigZag
	{
		get
		{
			return amountCondZigZag;
		}
		set
		{
			if (value >= 0)
			{
				amountCondZigZag = value;
				
				if (StorageManager.Instance.GetTutorialZigZagState() == (int)AbstractMessageBoxState.StatusState.OPEN && 
					amountCondZigZag >= Constantes.CONDITION_ZIGZAG && StorageManager.Instance.GetTutorialAlreadySeen(Enums.TutorialAlreadySeen.TutoZigZag))
				{
					StorageManager.Instance.SetTutorialZigZagState((int)AbstractMessageBoxState.StatusState.CLOSE);
					//Enviar pro Flurry a mensagem para nao mostrar tutorial novamente
					VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.DisableTutorialZigZag);
				}
			}
		}
	}
	
	public int AmountCondSword
	{
		get
		{
			return amountCondSword;
		}
		set
		{
			if (value >= 0)
			{
				amountCondSword = value;
				
				// Unlike the others, the sword tutorial closes without checking
				// GetTutorialAlreadySeen.
				if (StorageManager.Instance.GetTutorialSwordState() == (int)AbstractMessageBoxState.StatusState.OPEN && 
					amountCondSword >= Constantes.CONDITION_SWORD)
				{
					StorageManager.Instance.SetTutorialSwordState((int)AbstractMessageBoxState.StatusState.CLOSE);
					//Enviar pro Flurry a mensagem para nao mostrar tutorial novamente
					VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.DisableTutorialSword);
				}
			}
		}
	}
	
	/// <summary>
	/// Instance is only valid after this Awake has run.
	/// </summary>
	void Awake()
	{
		Instance = this;
	}
	
	public void ShowMessageBox(string message)
	{
		SceneProperties properties = SceneProperties.Instance;
			
		// While the scene is already paused the call does nothing, so the message is dropped
		// rather than queued.
		if (!properties.IsPaused)
		{
			properties.IsPaused = true;

			// The layer is added first; GameObject.Find below returns only active objects, so an
			// object named TextMessage must be active by then.
			MainManager.Instance.AddLayer(Enums.Layer.MessageBox);
						
			tk2dTextMesh textMessage = GameObject.Find("TextMessage").GetComponent<tk2dTextMesh>();
			textMessage.text = message;
			// Commit rebuilds the text mesh so the new text shows.
			textMessage.Commit();
		}
	}
}
