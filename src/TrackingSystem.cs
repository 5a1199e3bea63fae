using System.Collections.Generic;
using System;
using UnityEngine;

/// <summary>
/// Single instance created by the static constructor. Every public method here currently does
/// nothing.
/// </summary>
public class TrackingSystem
{
	/* Dictionary of available achievements by name */
	private Dictionary<string, Achievement> mAchievements;
	/* Array of booleans tracking which of the achievements have been synced */
	bool[] mSynced;
	
	private TrackingSystem(){}
	
	public static TrackingSystem Instance { get; private set; }
    
	static TrackingSystem()
	{
		// The instance is built on first use of the type, so Instance is never null.
		TrackingSystem.Instance = new TrackingSystem();	
	}
	
	public void TriggerEvent(string messageType, object args = null)
	{
    }
	
	public void ReportChanged()
    {
	}
	
	private void ReportAchievement(Achievement ach)
	{	
	}
	
	public void Load()
	{
    }
}
