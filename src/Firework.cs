/*
 * Plays the "Firework" clip on request and sends the object back to the pool when any clip
 * completes.
 */
using UnityEngine;

public class Firework : MonoBehaviour {
	tk2dAnimatedSprite anim;

	void Awake(){
		this.anim = this.GetComponent<tk2dAnimatedSprite> ();
	}

	void Start () {
		this.anim.animationCompleteDelegate = new tk2dAnimatedSprite.AnimationCompleteDelegate (this.CompleteAnim);
	}

	public void PlayAnim() {
		this.anim.Play ("Firework", 0.2f);
	}

	void CompleteAnim(tk2dAnimatedSprite sprite, int clipId) {
		Util.SendObjectToPool(this.gameObject);
	}
}
