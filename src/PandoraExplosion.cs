/*
 * Plays the Pandora's box explosion clip on demand; when the clip completes, it parks the object
 * at the pool position, plays Reset and returns it to the pool one second later.
 */
using System.Collections;
using UnityEngine;

public class PandoraExplosion : MonoBehaviour
{
	private tk2dAnimatedSprite anim;

	void Awake()
	{
		anim = GetComponent<tk2dAnimatedSprite>();
	}
	
	void Start()
	{
		anim.animationCompleteDelegate = CompleteAnim;
	}

	public void PlayAnim()
	{
		anim.Play(Strings.AnimationNames.PANDORAS_EXPLOSION, 0);
	}

	private void CompleteAnim(tk2dAnimatedSprite sprite, int clipId)
	{
		//Move object to other place
		transform.position = Constantes.POSITION_IN_POOL;
		anim.Play("Reset");
		
		StartCoroutine(SendToPool());
	}

	private IEnumerator SendToPool()
	{
		yield return new WaitForSeconds(1F);
		Util.SendObjectToPool(gameObject);
	}
}
