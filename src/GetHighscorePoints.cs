using UnityEngine;
 
public class GetHighscorePoints : MonoBehaviour
{
    // textMesh represents the object that will receive the points
    private tk2dTextMesh textMesh;
 
    // Use this for initialization
    void Start()
    {
        textMesh = GetComponent<tk2dTextMesh>();
        
        // Sets the correct points depending on the game mode
        switch (Util.gameType)
        {
        case global::Enums.GameType.Hardcore:
            // Hardcore mode displays double the points; the stored Util.Points stays unchanged,
            // e.g. 1500 shows as 3000.
            textMesh.text = (Util.Points * 2).ToString();
            break;
        case global::Enums.GameType.Normal:
            textMesh.text = Util.Points.ToString();
            break;
        // Any other game type leaves the text as set in the scene, and it is still committed
        // below.
        default:
            break;
        }
        
        // Renders the points to screen
        textMesh.Commit();
    }
}
