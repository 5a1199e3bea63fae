using UnityEngine;
 
[RequireComponent(typeof(tk2dTextMesh))]
public class GetCoins : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // Runs once on start; call UpdateCoins again whenever the stored coin total changes, since
        // nothing here refreshes it.
        UpdateCoins();
    }
    
    // UpdateCoins is called to get the number of coins from Currency Manager
    public void UpdateCoins()
    {
        GetComponent<tk2dTextMesh>().text = CurrencyManager.Instance.GetAmountCoins().ToString();
        GetComponent<tk2dTextMesh>().Commit();
    }
}
