/*
 * Moves a cloud upward while its state is Subindo. The first time it crosses the slot line, it
 * notifies the parent Grupo. Above a higher line it plays the "Cloud" clip once. When the clip
 * with the explode id completes, it waits and returns to the pool. The destroy overrides are
 * empty, so those calls do nothing for a cloud.
 */
using UnityEngine;
using System.Collections;

public class CloudAnim : Veiculo {
	tk2dAnimatedSprite anim;
	bool alreadyPlay;

	public override void Start() 
	{
		this.myTransform = this.transform;
		// anim is fetched before base.Start(), so it is already set if base.Start() reaches the
		// InitializaVars override, which plays on it.
		this.anim = this.myTransform.GetComponent<tk2dAnimatedSprite>();

		base.Start();

		this.Speed = Constantes.SPEED_CLOUD;
		this.anim.animationCompleteDelegate = new tk2dAnimatedSprite.AnimationCompleteDelegate(this.CompleteAnim);
	}

	public override void InitializaVars()
    {
		base.InitializaVars();

		// Clearing the flag lets the Cloud clip play again on this object's next rise.
		alreadyPlay = false;
		this.anim.Play("Reset");
    }

	public override void Update() 
	{
		if (this.state == Enums.VeiculoStateType.Subindo)
        {
			// Distance scales with speed, difficulty and frame time; for example, Speed 2,
			// Dificuldade 1.5 and deltaTime 0.02 give 0.06 units this frame.
			float dist = (Speed * Dificuldade) * Time.deltaTime;
	        this.myTransform.transform.Translate(Vector3.up * dist);

	        //verifica se o objeto cruzou a linha de spawnar objetos, isso é importante para quando o jogador clicar em um objeto, a gente poder reduzir a partida.
	        if (this.myTransform.position.y > Constantes.POS_Y_LIBERA_SLOT && this.alreadyCrossLine == false)
	        {
	        	this.alreadyCrossLine = true;
	        	this.myTransform.parent.GetComponent<Grupo>().veiculo_PassouDaLinha();
	        }

	        // alreadyPlay keeps the clip from restarting on every frame the cloud stays above the
	        // line.
	        if (this.myTransform.position.y > Constantes.POS_Y_TO_DESTROY_CLOUD && alreadyPlay == false) {
	        	alreadyPlay = true;
	        	this.anim.Play("Cloud", 0);
	        }
        }
	}

	protected override void DestroyWhenReachTop ()
	{
	}

	public override void DestroyByTouch (bool Missil)
	{
	}

	public override void DestroyByPowerFrenzyCat ()
	{
	}

	void CompleteAnim(tk2dAnimatedSprite sprite, int clipId) {
    	if (clipId == Constantes.ANIM_ID_CLOUD_EXPLODE) {
	    	this.StartCoroutine(this.WaitToDie());
    	}
  	}

  	IEnumerator WaitToDie() {
  		yield return new WaitForSeconds(Constantes.TIME_TO_DESTROY_CLOUD);
  		Util.SendToPool(this.myTransform.gameObject);
  	}
}
