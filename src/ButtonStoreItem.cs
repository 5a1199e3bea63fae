/*
 * Opens or closes this object's store item when the button's RayUp event fires.
 */
using UnityEngine;

public class ButtonStoreItem : AbstractButton
{
    public ButtonStoreItem()
    {
        this.RayUp += ButtonStoreItem_RayUp;
    }

    void ButtonStoreItem_RayUp(AbstractComponent sender, RayEventArgs e)
    {
        gameObject.GetComponent<StoreItemMonobehaviour>().OpenOrCloseItem();
    }
}
