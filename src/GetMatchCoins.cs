using UnityEngine;

[RequireComponent(typeof(tk2dTextMesh))]
public class GetMatchCoins : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        UpdateCoins();
    }
    
    // UpdateCoins displays how many coins the player has got on the current match
    public void UpdateCoins()
    {
        // Shows coins earned in the current match from Util.Coins, not the player's saved total.
        GetComponent<tk2dTextMesh>().text = Util.Coins.ToString();
        GetComponent<tk2dTextMesh>().Commit();
    }
}
