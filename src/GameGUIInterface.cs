/*
 * Declares an empty MonoBehaviour, which adds no behaviour of its own when attached.
 */
using UnityEngine;

public class GameGUIInterface : MonoBehaviour {
}
