/*
 * Rotates the object -0.3 degrees about z every frame, regardless of deltaTime.
 */
using UnityEngine;

public class BackgroundRadial : MonoBehaviour
{
    void Update()
    {
        transform.Rotate(new Vector3(0, 0, -0.3f));
    }
}
