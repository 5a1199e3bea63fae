/*
 * Abstract pickup that rises while SpeedActual changes by STEP_DEC_NORMAL each frame. It switches
 * to Descendo once the speed reaches SPEED_FALL_MAX and is destroyed below LIMIT_Y_DOWN.
 */
using UnityEngine;

public abstract class Item : MonoBehaviour 
{
	public float 				SpeedActual = Constantes.ItemVars.SPEED_INITIAL;
	public Enums.ItemStateType	state;

	protected abstract void		Toque();
	
	public virtual void Update()
	{
		if(state == Enums.ItemStateType.Subindo)
		{
			float dist = Time.deltaTime * SpeedActual;
			
			transform.Translate(Vector3.up * dist);
			
			SpeedActual += Constantes.ItemVars.STEP_DEC_NORMAL;
			
			if(SpeedActual <= Constantes.ItemVars.SPEED_FALL_MAX)
			{
				state = Enums.ItemStateType.Descendo;
			}
		}
		else if(state == Enums.ItemStateType.Descendo)
		{
			float dist = Time.deltaTime * SpeedActual;
			
			transform.Translate(Vector3.up * dist);
		}
		
		if(transform.position.y < Constantes.LIMIT_Y_DOWN)
		{
			Destroy(gameObject);
		}
	}
	
	public void CustomMouseDown()
	{
		Toque();
	}
	
	/// <summary>
	/// A tap calls Toque even while paused, but a drag does so only with the sword and only when
	/// the game is not paused.
	/// </summary>
	public void CustomMouseDrag()
	{
		if(!SceneProperties.Instance.IsPaused)
		{
			if(MouseHandlerGame.Instance.weaponType == Enums.WeaponType.Sword)
			{
				Toque();
			}
		}
	}
	
	public void StopVehicle()
	{
		state = Enums.ItemStateType.Parado;
	}
}
