using UnityEngine;

[RequireComponent(typeof(tk2dTextMesh))]
public class GetCoinsOnPause : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // Shows the coin count held by SceneProperties, not the stored total, so it only reflects
        // the current scene's value.
        UpdateCoins();
    }
    
    // UpdateCoins is called to get the number of coins from SceneProperties
    public void UpdateCoins()
    {
        GetComponent<tk2dTextMesh>().text = SceneProperties.Instance.AmountOfCoins.ToString();
        GetComponent<tk2dTextMesh>().Commit();
    }
}
