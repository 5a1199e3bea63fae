using UnityEngine;
using System;

public class FacebookLoginChecker : MonoBehaviour {
	
	/// <summary>
	/// Returns if the app is connected to the internet
	/// </summary>
	public static bool Online {
		get {
			return Application.internetReachability != NetworkReachability.NotReachable;
		}
	}
	
   	/// <summary>
   	/// On pause the app may be killed without warning, so preferences are flushed to disk here.
   	/// </summary>
   	void OnApplicationPause(bool pause) { 
		if (pause) {
			GC.Collect();
			PlayerPrefs.Save();
		}		
	
	}		
}
