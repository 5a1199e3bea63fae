/*
 * Persistent root controller for the app's screens. On Awake it registers itself as the static
 * instance, seeds the random generator, forces two loop singletons into existence, limits rotation
 * to the portrait orientations, starts purchasing, the ad controller and the time scheduler, and
 * keeps itself alive across scene loads. Each screen is shown by loading a camera prefab from
 * Resources/Cameras and inserting it at index LayerManager.Count, the top of the layer stack.
 * Several screens first pop the current top so they replace it, while overlays such as pause,
 * animations and popups stack above it. The popup helpers push one shared popup prefab and then
 * set its text and buttons through its ModalPopupWithButton component.
 */
using System;
using UnityEngine;

/// <summary>
/// What a modal popup button runs when pressed.
/// </summary>
public delegate void Funcao();

public class MainManager : MonoBehaviour
{

    //-----------------------------------

    public static MainManager Instance
    {
        get;
        private set;
    }

    //-----------------------------------

    void Awake()
    {
        // Assigned first so the calls below, and any script that runs later, can reach
        // MainManager.Instance. Awake does not check for an existing instance, so a second
        // MainManager would overwrite it.
        Instance = this;
        
        // Casting Ticks to int in the default unchecked context keeps only the low 32 bits. The
        // seed therefore differs from run to run and may be negative.
        UnityEngine.Random.seed = (int)DateTime.Now.Ticks;		
        
        ChartboostCachingLoop.Instance.ToString();   // Forcar inicio do singleton
        IddictionReadyLoop.Instance.ToString();         // Forcar inicio do singleton

        // Stops the device screen from dimming or sleeping while the app runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        
        // AutoRotation lets the flags below decide the allowed orientations. With both landscape
        // flags off, only normal and upside-down portrait remain.
        Screen.orientation = ScreenOrientation.AutoRotation;
        
        Screen.autorotateToLandscapeLeft = false;
        Screen.autorotateToLandscapeRight = false;
        Screen.autorotateToPortrait = true;
        Screen.autorotateToPortraitUpsideDown = true;
        
        // The ad controller is initialized with the unit id whether or not ads are enabled. The
        // banner itself is requested only when AdsActivationManager reports ads as enabled.
        PurchaseManager.Instance.Initialize();
        peldador.Admob.AdmobController.Initialize(Constantes.BANNER_AD_UNIT_ID);
        if (AdsActivationManager.IsEnabled)
        {
            peldador.Admob.AdmobController.CreateBanner(peldador.Admob.AdMobBannerKind.Phone320x50, peldador.Admob.AdMobAdPositionType.TopCenter);
        }
        
        peldador.Utils.GameTimeScheduler.Create();

        // Keeps this object, and with it Instance and everything set up above, across scene loads.
        DontDestroyOnLoad(this);
    }
    
    //-----------------------------------
    
    public void AddLayer(Enums.Layer layer)
    {
        // Maps each layer value to a camera prefab path and inserts it at LayerManager.Count, on
        // top of the stack. MainMenu, GameOver, Store, Settings, Score, BuyHardcoreMode,
        // NewHighScore and Credits call RemoveTopLayer first, so they replace the top layer. Every
        // other case stacks on it. Example: with 2 layers, Settings removes index 1 and then
        // inserts at index 1 again. GameGUI is the only case that passes false as the last
        // argument, and several cases send no analytics event.
        switch (layer)
        {
            case Enums.Layer.MainMenu:
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.LayerMainMenu);
                // RemoveTopLayer must run before InsertLayer reads LayerManager.Count, so the new
                // layer lands in the slot just freed. In the opposite order it would be inserted
                // above the old top and then removed at once.
                RemoveTopLayer();
                LayerManager.InsertLayer(LayerManager.Count, "CameraMainMenu", Resources.Load("Cameras/Camera-MainMenu") as GameObject, true);
                break;

            case Enums.Layer.GameOver:
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.LayerGameOver);
                RemoveTopLayer();
                LayerManager.InsertLayer(LayerManager.Count, "CameraGameOver", Resources.Load("Cameras/Camera-GameOver") as GameObject, true);
                break;

            case Enums.Layer.Pause:
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.LayerPause);
                LayerManager.InsertLayer(LayerManager.Count, "CameraPause", Resources.Load("Cameras/Camera-Pause") as GameObject, true);
                break;

            case Enums.Layer.GameGUI:
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.LayerGame);
                LayerManager.InsertLayer(LayerManager.Count, "CameraGameGUI", Resources.Load("Cameras/Camera-InGame") as GameObject, false);
                break;

            case Enums.Layer.LogoBest:
                LayerManager.InsertLayer(LayerManager.Count, "CameraLogoObbeNex", Resources.Load("Cameras/Camera-LogoBest") as GameObject, true);
                break;

            case Enums.Layer.Store:
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.LayerStore);
                RemoveTopLayer();
                LayerManager.InsertLayer(LayerManager.Count, "CameraStore", Resources.Load("Cameras/Camera-Store") as GameObject, true);
                break;		

            case Enums.Layer.StoreOnlyCoins:
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.LayerStoreOnlyCoins);
                LayerManager.InsertLayer(LayerManager.Count, "CameraStoreOnlyCoins", Resources.Load("Cameras/Camera-StoreOnlyCoins") as GameObject, true);
                break;

            case Enums.Layer.AnimCatMouse:
                LayerManager.InsertLayer(LayerManager.Count, "CameraAnimCatMouse", Resources.Load("Cameras/Camera-AnimCatMouse") as GameObject, true);
                break;			

            case Enums.Layer.AnimMissile:
                LayerManager.InsertLayer(LayerManager.Count, "CameraAnimMissile", Resources.Load("Cameras/Camera-AnimMissile") as GameObject, true);
                break;			

            case Enums.Layer.AnimMissileGuided:
                LayerManager.InsertLayer(LayerManager.Count, "CameraAnimMissileGuided", Resources.Load("Cameras/Camera-AnimMissileGuided") as GameObject, true);
                break;	

            case Enums.Layer.AnimTrapCat:
                LayerManager.InsertLayer(LayerManager.Count, "CameraAnimTrapCat", Resources.Load("Cameras/Camera-AnimTrapCat") as GameObject, true);
                break;	

            case Enums.Layer.AnimCatDisguised:
                LayerManager.InsertLayer(LayerManager.Count, "CameraAnimCatDisguised", Resources.Load("Cameras/Camera-AnimCatDisguised") as GameObject, true);
                break;	

            case Enums.Layer.MessageBox:
                LayerManager.InsertLayer(LayerManager.Count, "CameraMessageBox", Resources.Load("Cameras/Camera-MessageBox") as GameObject, true);
                break;

            case Enums.Layer.Settings:
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.LayerSettings);
                RemoveTopLayer();
                LayerManager.InsertLayer(LayerManager.Count, "CameraSettings", Resources.Load("Cameras/Camera-Settings") as GameObject, true);
                break;
            
            case Enums.Layer.Score:
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.LayerScore);
                RemoveTopLayer();
                LayerManager.InsertLayer(LayerManager.Count, "CameraScore", Resources.Load("Cameras/Camera-Score") as GameObject, true);
                break;

            case Enums.Layer.BuyHardcoreMode:
                RemoveTopLayer();
                LayerManager.InsertLayer(LayerManager.Count, "CameraHardcoreMode", Resources.Load("Cameras/Camera-HardcoreMode") as GameObject, true);
                break;

            case Enums.Layer.NewHighScore:
                RemoveTopLayer();
                LayerManager.InsertLayer(LayerManager.Count, "CameraNewHighScore", Resources.Load("Cameras/Camera-NewHighscore") as GameObject, true);
                break;

            case Enums.Layer.Intro:
                LayerManager.InsertLayer(LayerManager.Count, "CameraIntro", Resources.Load("Cameras/Camera-Intro") as GameObject, true);
                break;
            
            case Enums.Layer.AnimDynamite:
                LayerManager.InsertLayer(LayerManager.Count, "CameraAnimDynamite", Resources.Load("Cameras/Camera-AnimDynamite") as GameObject, true);
                break;

            case Enums.Layer.Credits:
                RemoveTopLayer();
                LayerManager.InsertLayer(LayerManager.Count, "CameraCameraCredits", Resources.Load("Cameras/Camera-Credits") as GameObject, true);
                break;

            case Enums.Layer.IntroAnimation:
                LayerManager.InsertLayer(LayerManager.Count, "CameraIntroAnimation", Resources.Load("Cameras/Camera-IntroAnimation") as GameObject, true);
                break;

            case Enums.Layer.Mission:
                LayerManager.InsertLayer(LayerManager.Count, "CameraMission", Resources.Load("Cameras/Camera-Mission") as GameObject, true);
                break;

            case Enums.Layer.AnimZigzag:
                LayerManager.InsertLayer(LayerManager.Count, "CameraAnimZigzag", Resources.Load("Cameras/Camera-AnimZigzag") as GameObject, true);
                break;			

            case Enums.Layer.AnimSword:
                LayerManager.InsertLayer(LayerManager.Count, "CameraAnimSword", Resources.Load("Cameras/Camera-AnimSword") as GameObject, true);
                break;			

            case Enums.Layer.AnimCannon:
                LayerManager.InsertLayer(LayerManager.Count, "CameraAnimCannon", Resources.Load("Cameras/Camera-AnimCannon") as GameObject, true);
                break;	

            default:
                // Any Enums.Layer value without a case throws here. A new value needs its own case
                // and prefab path before it can be shown.
                throw new Exception("!!! ERRO !!! MainManager - Layer nao implementada");
        }
    }
	
	/// <summary>
	/// Unlike AddLayer(MainMenu), this keeps the current top layer and names the new layer
	/// "MainMenu" rather than "CameraMainMenu", so the menu stacks over whatever is showing.
	/// </summary>
	public void AddMainMenu()
	{
        VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.LayerMainMenu);
        LayerManager.InsertLayer(LayerManager.Count, "MainMenu", Resources.Load("Cameras/Camera-MainMenu") as GameObject, true);
	}

    /// <summary>
    /// Pushes the login camera on top without removing any layer.
    /// </summary>
    public void AddFacebookLogin()
	{
		LayerManager.InsertLayer(LayerManager.Count, "FacebookLogin", Resources.Load("Cameras/Camera-FacebookLogin") as GameObject, true);
	}
	
	/// <summary>
	/// Unlike AddLayer(GameOver), this does not pop the top layer, and it also configures the new
	/// layer. It optionally hides the tutorial children and then sets the buyable-items badge.
	/// </summary>
	public void AddGameOverLayer(bool removeTutorial)
	{	
        VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.LayerGameOver);
        PeldadorLayer peldadorLayer = LayerManager.InsertLayer(LayerManager.Count, "GameOver", Resources.Load("Cameras/Camera-GameOver") as GameObject, true);

        // FindChild returns null for a missing child, so each tutorial child name must exist in
        // the game-over prefab or the deactivation throws.
        if (removeTutorial)
        {
            (peldadorLayer.Camera.transform.FindChild("TutorialStoreAlphaBackground")).gameObject.active = false;
            (peldadorLayer.Camera.transform.FindChild("TutorialStoreArrow")).gameObject.active = false;
            (peldadorLayer.Camera.transform.FindChild("TutorialStoreText")).gameObject.active = false;
            (peldadorLayer.Camera.transform.FindChild("TutorialTextBG")).gameObject.active = false;
        }
        // The count comes from the AddGameOverLayer component on the scene object named
        // "AddGameOverLayerAndSubmitScore". That object must exist when this runs, since Find
        // returns null otherwise.
        int amountOfItemsPlayerCanBuy = GameObject.Find("AddGameOverLayerAndSubmitScore").GetComponent<AddGameOverLayer>().AmountOfItemPlayerCanBuy();

        // A positive count is written into the Circle badge; for example 3 sets its text to "3".
        // Zero or a negative count deactivates the whole Circle badge and its children instead.
        if (amountOfItemsPlayerCanBuy > 0)
        {
            tk2dTextMesh textAmountItem = peldadorLayer.Camera.transform.FindChild("Circle").FindChild("TextAmountItem").GetComponent<tk2dTextMesh>();
            textAmountItem.text = amountOfItemsPlayerCanBuy.ToString();
            // A tk2d text mesh rebuilds with the new text only after Commit.
            textAmountItem.Commit();
        }
        else
        {
            peldadorLayer.Camera.transform.FindChild("Circle").gameObject.SetActiveRecursively(false);
        }
	}
	
	/// <summary>
	/// Replaces the top layer with the store camera. removeTutorial decides whether the three
	/// tutorial overlays are hidden or the other branch below runs.
	/// </summary>
	public void AddStore(bool removeTutorial)
	{
        VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.LayerStore);
        RemoveTopLayer();

        PeldadorLayer peldadorLayer = LayerManager.InsertLayer(LayerManager.Count, "CameraStore", Resources.Load("Cameras/Camera-Store") as GameObject, true);

		if (removeTutorial)
        {
            (peldadorLayer.Camera.transform.FindChild("StoreTutorialAlphaBackground")).gameObject.active = false;
            (peldadorLayer.Camera.transform.FindChild("StoreTutorialText")).gameObject.active = false;
            (peldadorLayer.Camera.transform.FindChild("BackgroundTutorial")).gameObject.active = false;
        }
        else
        {
            // Only the local z of BottomAnchorRoot changes, to 12; x and y are copied from its
            // current local position.
            peldadorLayer.Camera.transform.FindChild("BottomAnchorRoot").localPosition = new Vector3(peldadorLayer.Camera.transform.FindChild("BottomAnchorRoot").localPosition.x, peldadorLayer.Camera.transform.FindChild("BottomAnchorRoot").localPosition.y, 12.0f);
            CurrencyManager.Instance.AddCoins(ItemList.Instance.storeItems.Find(item => item.Item == Enums.StoreItems.DoubleCoins).TextPrice[0]);
        }
	}
	
	/// <summary>
	/// Removes index Count - 1, the layer most recently inserted by the Add methods, because each
	/// of them inserts at Count. With an empty stack the index passed is -1.
	/// </summary>
	public void RemoveTopLayer()
	{
		LayerManager.RemoveLayer(LayerManager.Count - 1);
	}
	
	/// <summary>
	/// Each popup helper pushes the same ModalPopup prefab under the layer name
	/// "ModalPopupWithButton" without removing anything, and sets the text before any button. This
	/// variant creates no button from code.
	/// </summary>
	public void AddModalPopUp(string statusText)
	{
		PeldadorLayer peldadorLayer = LayerManager.InsertLayer(LayerManager.Count, "ModalPopupWithButton", Resources.Load("Cameras/Camera-ModalPopup") as GameObject, true);
		peldadorLayer.Camera.GetComponent<ModalPopupWithButton>().SetText(statusText);
	}

	/// <summary>
	/// The OK button is given action; the component is looked up again for each call.
	/// </summary>
	public void AddModalPopupWithYes(Funcao action, string statusText)
	{
		PeldadorLayer peldadorLayer = LayerManager.InsertLayer(LayerManager.Count, "ModalPopupWithButton", Resources.Load("Cameras/Camera-ModalPopup") as GameObject, true);
		peldadorLayer.Camera.GetComponent<ModalPopupWithButton>().SetText(statusText);
		peldadorLayer.Camera.GetComponent<ModalPopupWithButton>().CreateButtonOk(action);
	}

    /// <summary>
    /// waitToShowButton is handed to the cancel button unchanged and defaults to false.
    /// </summary>
    public void AddModalPopupWithCancel(Funcao action, string statusText, bool waitToShowButton = false)
	{
		PeldadorLayer peldadorLayer = LayerManager.InsertLayer(LayerManager.Count, "ModalPopupWithButton", Resources.Load("Cameras/Camera-ModalPopup") as GameObject, true);
		peldadorLayer.Camera.GetComponent<ModalPopupWithButton>().SetText(statusText);
		peldadorLayer.Camera.GetComponent<ModalPopupWithButton>().CreateButtonCancel(action, waitToShowButton);
	}

    /// <summary>
    /// The first delegate goes to the No button and the second to the Yes button. No is created
    /// before Yes.
    /// </summary>
    public void AddModalPopupWithYesAndNo(Funcao actionCancel, Funcao actionOk, string statusText, bool waitToShowButton = false)
    {
        PeldadorLayer peldadorLayer = LayerManager.InsertLayer(LayerManager.Count, "ModalPopupWithButton", Resources.Load("Cameras/Camera-ModalPopup") as GameObject, true);
		peldadorLayer.Camera.GetComponent<ModalPopupWithButton>().SetText(statusText);
        peldadorLayer.Camera.GetComponent<ModalPopupWithButton>().CreateButtonNo(actionCancel);
		peldadorLayer.Camera.GetComponent<ModalPopupWithButton>().CreateButtonYes(actionOk);
    }
}
