/*
 * A splash effect plays its clip at double scale, then sinks until it drops below LIMIT_Y_DOWN and
 * returns itself to the pool. CompleteAnim sets the public finishAnimation flag when the clip
 * ends, which starts the downward drift. The spawner must clear the flag before reusing a pooled
 * splash.
 */
using UnityEngine;

public class SplashAnim : MonoBehaviour 
{
	public bool finishAnimation = false;
	#region Variáveis
	private tk2dAnimatedSprite anim;
	private float Speed = .25f;
	private float amtToMove = 0.0f;
	#endregion
	
	//***************************************************************************************************************//
	//****************************FUNÇÕES NATIVAS DA UNITY***************************************************//
	void Awake()
	{
		anim = this.GetComponent<tk2dAnimatedSprite>();
	}
	
	void Start ()
	{	
		this.transform.localScale = new Vector3(2,2,2);
		// Assigned once in Start, so a pooled splash keeps the same callback on reuse.
		anim.animationCompleteDelegate = CompleteAnim;
	}
	
	//a cada frame...
	void Update ()
	{		
		if(finishAnimation)
		{
			// At 60 fps this moves .25 / 60 ≈ .0042 units per frame.
			amtToMove = Speed * Time.deltaTime;
			this.transform.Translate(Vector3.down * amtToMove); //move o splash para baixo			
		}
		
		// Checked every frame, even before the clip has finished.
		if(this.transform.position.y <= Constantes.LIMIT_Y_DOWN) //destroi quando passa da borda
		{				
			Util.SendObjectToPool(this.gameObject); //manda para a pool
		}
	}
	//***************************************************************************************************************//	
	
	
	//***************************************************************************************************************//	
	//*********************************************FUNÇÕES*******************************************//
	public void PlayAnim()
	{
		anim.Play(Strings.AnimationNames.SPLASH, 0.2f); 
	}
	//neste método cai quando a animação for completada
	void CompleteAnim(tk2dAnimatedSprite sprite, int clipId) 
	{	
		finishAnimation = true;
	}
	//***************************************************************************************************************//	
}
