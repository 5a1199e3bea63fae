/*
 * Saves player prefs and forces garbage collection around unloading unused assets, then loads the
 * scene that SceneManager names. It shows an interstitial only when that scene is GameOver, the
 * game type is set and at least one play is stored.
 */
using UnityEngine;
using System;
using System.Collections;

public class Loading : MonoBehaviour
{
    IEnumerator Start()
    {
        PlayerPrefs.Save();
        
        // Forces the garbage collector and unity's resource handling
        GC.Collect();
        GC.WaitForPendingFinalizers();
        yield return Resources.UnloadUnusedAssets();
        GC.Collect();
        GC.WaitForPendingFinalizers();
        
        MenuStateManager.CurrentScene = SceneManager.Instance.SceneToLoad;
        Application.LoadLevel(SceneManager.Instance.SceneToLoad.ToString());

        // Shows Chartboost interstitial
        if (Util.gameType != Enums.GameType.NULL && StorageManager.Instance.GetAmountOfPlays() > 0 && SceneManager.Instance.SceneToLoad == Enums.Scene.GameOver)
        {
            ChartboostCachingLoop.Instance.ShowInterstitial();
        }
    }
}
