/// <summary>
/// Holds one store entry's display data (a title, an int text pack, an item type, arrays of sprite
/// names, descriptions and prices, and an item identifier), and the constructor stores the caller's
/// arrays by reference without copying them.
/// </summary>
public class StoreItem
{
    public string TextTitle;
    public int TextPack;
    public Enums.StoreItemType ItemType;
    public string[] SpriteName;
    public string[] TextDescription;
    public int[] TextPrice;
    public Enums.StoreItems Item;

    public StoreItem(string textTitle, int textPack, Enums.StoreItemType itemType, string[] spriteName, string[] textDescription,
        int[] textPrice, Enums.StoreItems item)
    {
        this.TextTitle = textTitle;
        this.TextPack = textPack;
        this.ItemType = itemType;
        this.SpriteName = spriteName;
        this.TextDescription = textDescription;
        this.TextPrice = textPrice;
        this.Item = item;
    }
}
