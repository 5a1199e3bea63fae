/*
 * Reports the atomic tutorial press to ButtonManager, then destroys its own GameObject.
 */
using UnityEngine;

public class ButtonAtomicTutorial : MonoBehaviour
{
    public void CustomMouseDown()
    {
        ButtonManager.Instance.PressedButton(Enums.ButtonType.InGame_AtomicTutorial);
        Destroy(this.gameObject);
    }
}
