using UnityEngine;

public class RankingPosition : MonoBehaviour
{
    // Esse valor eh a posicao do ranking que eh representada no objeto
    public int position;

    // Objetos que devem ser atualizados com os textos referentes ao ranking
    public GameObject nameObject, pointsObject;

	// Use this for initialization
	void Start ()
    {
        // Troca o texto da field de acordo com a posicao do ranking representada aqui
        nameObject.GetComponent<tk2dTextMesh>().text = StorageManager.Instance.GetRankingName(position - 1);
        // Commit rebuilds the text mesh; without it the new text is not shown.
        nameObject.GetComponent<tk2dTextMesh>().Commit();

        // position is 1-based and storage is 0-based, so position 1 reads entry 0.
        pointsObject.GetComponent<tk2dTextMesh>().text = StorageManager.Instance.GetRankingPoints(position - 1).ToString();
        pointsObject.GetComponent<tk2dTextMesh>().Commit();
	}
}
