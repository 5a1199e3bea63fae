using UnityEngine;

/// <summary>
/// Base of the older store list, StoreItensDrag, which takes the ray messages (MouseDown, MouseUp,
/// MouseStay, MouseLeave, MouseCancel) itself. ContainerItems replaced it.
/// </summary>
public abstract class Container : MonoBehaviour
{
}
