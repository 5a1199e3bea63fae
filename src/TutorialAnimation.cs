/*
 * Plays the named legacy Animation clip while Time.timeScale is 0 by advancing the state's
 * normalizedTime by hand from real time. Once a run reaches the clip length, the state is disabled
 * and the next Update restarts it, so the clip loops.
 */
using System;
using UnityEngine;

public class TutorialAnimation : MonoBehaviour
{
	float _timeAtLastFrame;
	float _timeAtCurrentFrame;
	float deltaTime;
	
	AnimationState _currState;
	bool isPlaying;
	
	float _startTime;
	float _accumTime;
	
	public String AnimationName;
	
	// Use this for initialization
	void Start () 
	{
		Time.timeScale = 0.0f;
		
		_currState = animation[AnimationName];
		_timeAtLastFrame = Time.realtimeSinceStartup;
		PlayAnimation();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Uses the real-time delta, since timeScale is 0 and Time.deltaTime would be zero.
		_timeAtCurrentFrame = Time.realtimeSinceStartup;
		deltaTime = _timeAtCurrentFrame - _timeAtLastFrame;
		_timeAtLastFrame = _timeAtCurrentFrame;
		
		if (isPlaying)
		{
			this.AnimationUpdate();
		}
		else
		{
			PlayAnimation();	
		}
	}
	
	void AnimationUpdate()
	{
		_accumTime += deltaTime;
		// E.g. a 2 s clip after 0.5 s of real time sits at normalizedTime 0.25.
		_currState.normalizedTime = _accumTime / _currState.length;
		
		if (_accumTime >= _currState.length)
		{
			OnAnimationCompleted();
			_currState.enabled = false;
			this.isPlaying = false;
		}
	}

	public void PlayAnimation()
	{
		_accumTime = 0.0f;
		
		_currState.weight = 1.0f;
		_currState.blendMode = AnimationBlendMode.Blend;
		_currState.wrapMode = WrapMode.Once;
		
		_currState.normalizedTime = 0.0f;
		_currState.enabled = true;
		
		this.isPlaying = true;
	}
	
	internal void OnAnimationCompleted()
	{
	}
}
