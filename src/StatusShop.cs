/*
 * Sets a shop entry's status text and destroys its button when it should be inactive; it cannot be
 * restored later.
 */
using UnityEngine;

public class StatusShop : MonoBehaviour 
{
	public GameObject status, button;

	public void SetStatus(string statusText, bool isButtonActive)
	{
		status.GetComponent<TextMesh>().text = statusText;

        if (!isButtonActive)
            Destroy(button);
	}
}
