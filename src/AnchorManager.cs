using UnityEngine;

/// <summary>
/// Unity calls Awake once when this component loads, before Start.
/// </summary>
public class AnchorManager : MonoBehaviour {

	// Use this for initialization
	void Awake () {
	}
}
