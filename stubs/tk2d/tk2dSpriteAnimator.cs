// Stand-in for 2D Toolkit 2.x's sprite animator (tk2dSpriteAnimator), base of src/tk2dUISpriteAnimator: no clips, state only; see README.
using UnityEngine;

public class tk2dSpriteAnimator : MonoBehaviour
{
	private float mClipTime;

	public virtual void LateUpdate()
	{
		UpdateAnimation(Time.deltaTime);
	}

	/// <summary>Advances the (blank) animation's clock.</summary>
	public void UpdateAnimation(float deltaTime)
	{
		mClipTime += deltaTime;
	}
}
