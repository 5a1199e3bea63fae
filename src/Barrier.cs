/*
 * Moves the object only on z: MoveOut sets -2 and MoveIn sets 1, keeping x and y.
 */
using UnityEngine;

public class Barrier : MonoBehaviour
{
    public void MoveOut()
    {
        transform.position = new Vector3(transform.position.x, transform.position.y, -2f);
    }

    public void MoveIn()
    {
        transform.position = new Vector3(transform.position.x, transform.position.y, 1f);
    }
}
