/*
 * Sets this camera's orthographic size from AspectUtilityManager in Awake, before any Start runs.
 */
using UnityEngine;

public class CameraCorrectSize : MonoBehaviour
{
	void Awake()
	{
		this.gameObject.GetComponent<Camera>().orthographicSize = AspectUtilityManager.Instance.OrthographicSize;
	}
}
