using UnityEngine;

/// <summary>
/// Holds no behaviour; Start is empty.
/// </summary>
public class PopupTwitter : MonoBehaviour
{
	// Use this for initialization
	void Start () 
	{
		
	}

}
