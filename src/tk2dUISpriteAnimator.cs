/*
 * Sprite animator that advances by tk2dUITime.deltaTime, so it keeps playing when time is scaled.
 */
using UnityEngine;

[AddComponentMenu("2D Toolkit/UI/Core/tk2dUISpriteAnimator")]
public class tk2dUISpriteAnimator : tk2dSpriteAnimator {
	public override void LateUpdate () {
		UpdateAnimation(tk2dUITime.deltaTime);
	}
}
