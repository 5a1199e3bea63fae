/*
 * Plays the AARGH clip on demand. When clip id 0 completes, it parks the object at the pool
 * position, plays the reset clip, and returns the object to the pool half a second later.
 */
using UnityEngine;
using System.Collections;

public class AarghOnomatopoeia : MonoBehaviour {
	tk2dAnimatedSprite anim;

	void Awake(){
		this.anim = this.GetComponent<tk2dAnimatedSprite>();
	}

	void Start() {
		this.transform.localScale = new Vector3(2,2,2);
		// Registered in Start rather than Awake, so anim has already been fetched in Awake.
		this.anim.animationCompleteDelegate = new tk2dAnimatedSprite.AnimationCompleteDelegate(this.CompleteAnim);
	}

	public void PlayAnim() {
		anim.Play(Strings.AnimationNames.AARGH);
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
