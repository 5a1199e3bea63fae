using UnityEngine;

public class SelfDestruct : MonoBehaviour {

	// Update is called once per frame
	void Update ()
	{
		// Destroys this container once its last child has gone.
		if (this.transform.GetChildCount () <= 0)
		{
			Destroy (this.gameObject);
		}	
	}
}
