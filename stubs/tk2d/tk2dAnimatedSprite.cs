// Stand-in for 2D Toolkit 1.x's animated sprite (tk2dAnimatedSprite): blank frames, clips timed by the view; see README.
using System;
using UnityEngine;

public class tk2dAnimatedSprite : tk2dSprite
{
	public delegate void AnimationCompleteDelegate(tk2dAnimatedSprite sprite, int clipId);

	/// <summary>
	/// One clip of the view: its name, its length in seconds, and whether it loops (a looping or
	/// single-frame clip plays on and never completes, as in tk2d). The clip id is its index.
	/// </summary>
	[Serializable]
	public class Clip
	{
		public string name;
		public float length;
		public bool loop;
	}

	/// <summary>The clips of this sprite's animation, filled by the view.</summary>
	public Clip[] clips;

	public AnimationCompleteDelegate animationCompleteDelegate;

	private int mClipId = -1;
	private float mRemaining;
	private bool mPlaying;

	public void Play(string name)
	{
		Play(name, 0f);
	}

	/// <summary>
	/// Plays the named clip from clipStartTime seconds in; it completes when the rest of its length
	/// has passed in scaled time. An unknown name completes at the next Update with clip id -1.
	/// </summary>
	public void Play(string name, float clipStartTime)
	{
		mClipId = -1;
		if (clips != null)
		{
			for (int i = 0; i < clips.Length; i++)
			{
				if (clips[i] != null && clips[i].name == name)
				{
					mClipId = i;
					break;
				}
			}
		}
		mRemaining = mClipId >= 0 ? clips[mClipId].length - clipStartTime : 0f;
		mPlaying = true;
	}

	private void Update()
	{
		if (!mPlaying) return;
		if (mClipId >= 0 && clips[mClipId].loop) return;

		mRemaining -= Time.deltaTime;
		if (mRemaining > 0f) return;

		mPlaying = false;
		if (animationCompleteDelegate != null) animationCompleteDelegate(this, mClipId);
	}
}
