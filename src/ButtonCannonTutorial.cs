/*
 * Reports the cannon tutorial press to ButtonManager, then destroys its own GameObject.
 */
using UnityEngine;

public class ButtonCannonTutorial : MonoBehaviour
{
    public void CustomMouseDown()
    {
        ButtonManager.Instance.PressedButton(Enums.ButtonType.InGame_CannonTutorial);
        Destroy(this.gameObject);
    }
}
