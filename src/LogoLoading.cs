/*
 * Spins the object in fixed steps of -30 degrees about Z every 0.1 seconds.
 */
using UnityEngine;

public class LogoLoading : MonoBehaviour
{
    private const float DEFAULT_SPEED = -30.0f;

    private Transform myTransform;
    private float timePassed = 0.0f;

    // Use this for initialization
    void Start()
    {
        myTransform = transform;
    }

    void Update()
    {
        timePassed += Time.deltaTime;

        if (timePassed >= 0.1f)
        {
            // Subtracting keeps the leftover time, so 0.13 s carries 0.03 s into the next step.
            timePassed -= 0.1f;
            myTransform.Rotate(0, 0, DEFAULT_SPEED);
        }
    }
}
