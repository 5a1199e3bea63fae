/*
 * Scales the object to three times its size and plays the big explosion. When clip id 1 completes,
 * it moves to the pool position and plays the big reset clip. After half a second it goes back to
 * the pool.
 */
using UnityEngine;
using System.Collections;

public class Explosion : MonoBehaviour {
	tk2dAnimatedSprite anim;

	void Awake(){
		this.anim = this.GetComponent<tk2dAnimatedSprite>();
	}


	void Start() {
		this.transform.localScale = new Vector3(3,3,3);
		this.anim.animationCompleteDelegate = new tk2dAnimatedSprite.AnimationCompleteDelegate(this.CompleteAnim);
	}

	public void PlayAnim() {
		anim.Play(Strings.AnimationNames.EXPLOSION_BIG);
	}

	void CompleteAnim(tk2dAnimatedSprite sprite, int clipId) {
    	if (clipId == 1) {
    		transform.position = Constantes.POSITION_IN_POOL;
    		// The coroutine runs on this object, so the object stays active until it is pooled in
    		// Reset.
    		this.StartCoroutine(this.Reset());
    		this.anim.Play(Strings.AnimationNames.RESET_BIG);
    	}
  	}

  	IEnumerator Reset() {
  		yield return new WaitForSeconds(0.5f);
  		Util.SendObjectToPool(this.gameObject);
	}
}
