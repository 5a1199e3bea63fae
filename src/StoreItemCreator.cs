using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// This class is used to instantiate the items that will be shown in the store.
/// </summary>
public class StoreItemCreator : MonoBehaviour 
{
    public GameObject PrefabStoreItem;
    
    private const float ITEM_COLLIDER_CENTER_X = 0f;
    private const float ITEM_COLLIDER_CENTER_Y = 0.1875f;
    private const float ITEM_COLLIDER_SIZE_X = 3.0f;
    private const float ITEM_COLLIDER_SIZE_Y = 0.3875f;
    private const float ITEM_COLLIDER_INITIAL_POS = 1.0375f;
    
    private const float ITEM_INITIAL_POS_X = -0.86f;
    private const float ITEM_INITIAL_POS_Y = 0.7f;
    private const float SPACE_BETWEEN_ITEMS = 0.38f;

    private GameObject[] storeItemsGameObjects;
    private List<StoreItem> storeItems = new List<StoreItem>();

    //Using the singleton pattern here because this script is executed before the GameManager. This causes some trouble with the GameManager being initialized after it is used in some cases.
    public static StoreItemCreator Instance
    {
        get;
        private set;
    }

    /// <summary>
    /// Awake this instance.
    /// </summary>
    private void Awake() 
    {
        Instance = this;

        storeItems = ItemList.Instance.storeItems;
        CreateItens();
    }

    private void Start()
    {
    }

    /// <summary>
    /// Creates the items that will be shown in the store scene.
    /// </summary>
    private void CreateItens()
    {
        StorageManager storageManager = StorageManager.Instance;
        storeItemsGameObjects = new GameObject[storeItems.Count];

        // Entry i sits SPACE_BETWEEN_ITEMS lower than entry i-1, so the third entry (i = 2) starts
        // at y = 0.7 - 0.76 = -0.06.
        for(int i = 0; i < storeItems.Count; i++){
            GameObject storeItem = (GameObject)Instantiate(PrefabStoreItem);

            //If it are the skip items we need some particular logic because we need to display the current mission's price and description.
            switch(storeItems[i].Item)
            {
                // Each mission level owns three consecutive missions; at level 2 the skip items
                // read MISSIONS[6], [7] and [8], so the level must stay below MISSIONS.Length / 3.
                case Enums.StoreItems.SkipMission1:
                    // Only the first description and price slot is filled; the other two get an
                    // empty string and -1.
                    storeItem.GetComponent<StoreItemMonobehaviour>().ConfigureItem(storeItems[i].TextTitle, storeItems[i].TextPack, storeItems[i].ItemType, storeItems[i].SpriteName,
                                                                                   new string[]{MissionManager.MISSIONS[(storageManager.GetMissionsLevel() * 3)].Description, string.Empty, string.Empty}, 
                                                                                   new int[]{MissionManager.MISSIONS[(storageManager.GetMissionsLevel() * 3)].Price, -1, -1}, storeItems[i].Item);
                    break;

                case Enums.StoreItems.SkipMission2:
                    storeItem.GetComponent<StoreItemMonobehaviour>().ConfigureItem(storeItems[i].TextTitle, storeItems[i].TextPack, storeItems[i].ItemType, storeItems[i].SpriteName,
                                                                                   new string[]{MissionManager.MISSIONS[(storageManager.GetMissionsLevel() * 3 + 1)].Description, string.Empty, string.Empty}, 
                                                                                   new int[]{MissionManager.MISSIONS[(storageManager.GetMissionsLevel() * 3 + 1)].Price, -1, -1}, storeItems[i].Item);
                    break;

                case Enums.StoreItems.SkipMission3:
                    storeItem.GetComponent<StoreItemMonobehaviour>().ConfigureItem(storeItems[i].TextTitle, storeItems[i].TextPack, storeItems[i].ItemType, storeItems[i].SpriteName,
                                                                                   new string[]{MissionManager.MISSIONS[(storageManager.GetMissionsLevel() * 3 + 2)].Description, string.Empty, string.Empty}, 
                                                                                   new int[]{MissionManager.MISSIONS[(storageManager.GetMissionsLevel() * 3 + 2)].Price, -1, -1}, storeItems[i].Item);
                    break;

                // Items other than the skip items show the text and prices stored in the list
                // unchanged.
                default:
                    storeItem.GetComponent<StoreItemMonobehaviour>().ConfigureItem(storeItems[i].TextTitle, storeItems[i].TextPack, storeItems[i].ItemType, storeItems[i].SpriteName, 
                                                                                       storeItems[i].TextDescription, storeItems[i].TextPrice, storeItems[i].Item);
                    break; 
            }

            // Parenting before setting localPosition makes the position relative to this column
            // rather than to the world.
            storeItem.transform.parent = transform;
            storeItem.transform.localPosition = new Vector3(ITEM_INITIAL_POS_X, ITEM_INITIAL_POS_Y - (SPACE_BETWEEN_ITEMS * i), 0.0f);
            storeItem.transform.localRotation = gameObject.transform.localRotation;
            
            // Recursion covers every child created by the prefab, so the whole entry renders and
            // receives touches on the GUI layer.
            ChangeChildLayersToGUI(storeItem);

            // Indexes here match storeItems, which RearrangeStoreItems relies on to map an item to
            // its game object.
            storeItemsGameObjects[i] = storeItem;

            //When the player clicks in double coins offer and has closed the popup without buying it, 
            //the double coins offer item needs to be hided below the double coins popup, this is the only scene the double coins popup is shown
            if(storageManager.GetFirstTimePlayed() == 1 && storeItems[i].Item == Enums.StoreItems.DoubleCoins && Application.loadedLevelName == Enums.Scene.GameOver.ToString())
            {
                // A z of -4 applies only to the double coins entry on the GameOver scene, and only
                // when GetFirstTimePlayed() returns 1.
                storeItem.transform.localPosition = new Vector3(storeItem.transform.localPosition.x, storeItem.transform.localPosition.y, -4);
            }
        }

        //Configuring the collider of this game object so that the touches can be correctly detected.
        BoxCollider collider = GetComponent<BoxCollider>();

        // The collider grows with the entry count; with 4 entries the centre y is 1.0375 - 0.75 =
        // 0.2875 and the height is 1.55.
        collider.center = new Vector3(ITEM_COLLIDER_CENTER_X, ITEM_COLLIDER_INITIAL_POS - (ITEM_COLLIDER_CENTER_Y * storeItems.Count), collider.center.z);
        collider.size = new Vector3(ITEM_COLLIDER_SIZE_X, ITEM_COLLIDER_SIZE_Y * storeItems.Count, collider.size.z);
    }

    /// <summary>
    /// Recursively moves the object and all of its children to the GUI layer.
    /// </summary>
    /// <param name="obj">The object to have all of its children recursively changed.</param>
    private void ChangeChildLayersToGUI(GameObject obj)
    {
        obj.layer = Constantes.LayerNumbers.GUI;

        for (int i = 0; i < obj.transform.childCount; i++)
        {
            ChangeChildLayersToGUI(obj.transform.GetChild(i).gameObject);
        }
    }
    
    /// <summary>
    /// Rearranges the store items position when one item is expanded or minimized.
    /// </summary>
    public void RearrangeStoreItems(Enums.StoreItems item, float amountToMoveY)
    {
        // FindIndex returns -1 when the item is not in the list, and the loop would then read
        // index -1 and throw.
        int itemIndex = storeItems.FindIndex(element => element.Item == item);
        
        // The changed entry and every entry after it move by the same amount, so the gaps between
        // them keep their size.
        for(int i = itemIndex; i < storeItemsGameObjects.Length; i++)
        {
            storeItemsGameObjects[i].transform.localPosition = new Vector3(storeItemsGameObjects[i].transform.localPosition.x,
                                                                           storeItemsGameObjects[i].transform.localPosition.y + amountToMoveY,
                                                                           storeItemsGameObjects[i].transform.localPosition.z);
        }
    }
    
    /// <summary>
    /// Closes all items that are open.
    /// </summary>
    public void CloseAllItems()
    {
        // Toggling only the open entries leaves every entry closed; each toggle may call
        // RearrangeStoreItems in turn.
        foreach(GameObject go in storeItemsGameObjects)
        {
            StoreItemMonobehaviour item = go.GetComponent<StoreItemMonobehaviour>();
            
            if(item.isOpen)
            {
                item.OpenOrCloseItem();
            }
        }
    }
}
