/*
 * Logs a fixed message each time this object begins a collision.
 */
using UnityEngine;

public class _testTrigger : MonoBehaviour
{
	void Start()
	{

	}

	private void Update()
	{
	}


	private void OnCollisionEnter(Collision collision)
	{
		Debug.Log("AAAAAAAAAAAAAAAAAAAAA");
	}
}
