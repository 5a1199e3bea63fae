/*
 * Plays the BOOM clip on demand. When clip id 0 completes, it moves the object to the pool
 * position, plays the reset clip, and sends the object back to the pool after 0.5 seconds.
 */
using UnityEngine;
using System.Collections;

public class BoomOnomatopoeia : MonoBehaviour {
	tk2dAnimatedSprite anim;

	void Awake(){
		this.anim = this.GetComponent<tk2dAnimatedSprite>();
	}

	void Start() {
		this.anim.animationCompleteDelegate = new tk2dAnimatedSprite.AnimationCompleteDelegate(this.CompleteAnim);
	}

	public void PlayAnim() {
		anim.Play(Strings.AnimationNames.BOOM);
	}

	void CompleteAnim(tk2dAnimatedSprite sprite, int clipId) {
    	if (clipId == 0) {
    		transform.position = Constantes.POSITION_IN_POOL;
    		this.StartCoroutine(this.Reset());
    		this.anim.Play(Strings.AnimationNames.RESET);
    	}
  	}

  	IEnumerator Reset() {
  		yield return new WaitForSeconds(0.5f);
  		Util.SendObjectToPool(this.gameObject);
	}
}
