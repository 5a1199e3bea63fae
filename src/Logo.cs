using UnityEngine;
using System.Collections;

public class Logo : MonoBehaviour
{
    // Time the logo will be loaded
    public float secondsToWait;
    // Scene to load after logo is exibited
    public Enums.Scene sceneToGo;

    // Use this for initialization
    IEnumerator Start()
    {
        // Waits until authentication is completed
        bool waiting = true;
        MainManager.Instance.AddLayer(Enums.Layer.LogoBest);
        // The callback clears waiting on success or failure, so the logo never waits for a result
        // value.
        GCHelper.Login((bool success) =>
        {
            waiting = false;
        });
        
        // Yields at least one frame even if login finished at once.
        do
        {
            yield return null;
        } while(waiting);
        // Runs after login finishes.
        UnityEngine.SocialPlatforms.GameCenter.GameCenterPlatform.ShowDefaultAchievementCompletionBanner(true);
        
        MenuStateManager.CurrentScene = sceneToGo;
        Application.LoadLevel(sceneToGo.ToString());
    }
}
