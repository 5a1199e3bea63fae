/*
 * Wobbles the object about its starting z rotation by roughly five degrees each way, moving 0.3
 * degrees per frame, and can play the ComboScalePos clip.
 */
using UnityEngine;

public class ComboShaker : MonoBehaviour
{
    private float rotationZ;
    private float rotationZMax;
    private float rotationZInitial;
    private float rotationStep;

    void Start()
    {
        rotationZ = this.gameObject.transform.eulerAngles.z;
        rotationZInitial = rotationZ;
        rotationZMax = 5;
        rotationStep = -0.3f;
    }

    void Update()
    {//De 0 a 360
        rotationZ += rotationStep;

        // The direction flips only after a bound is passed, so the angle overshoots by up to one
        // step: from the start, 17 steps reach -5.1 before it turns back.
        if (rotationZ < (rotationZInitial-rotationZMax))
        {
            rotationStep *= -1;
        }
        else if (rotationZ > (rotationZInitial+rotationZMax))
        {
            rotationStep *= -1;
        }

        this.gameObject.transform.eulerAngles = new Vector3(this.gameObject.transform.eulerAngles.x, this.gameObject.transform.eulerAngles.y, rotationZ);
    }

    public void ChangeScaleAndPos()
    {
        this.GetComponent<Animation>().Play("ComboScalePos");
    }
}
