/*
 * Drives the in-game cannon button. A RayUp spends one stored cannon, but only when canActive is
 * set, the stock is positive and the game is not ending. It then greys the button, hides its
 * slices, refreshes the count and reports the press to ButtonManager. Visibility works by moving
 * children on z, with -100 hiding them, and by moving the scene object BackgroundButton on x, 5
 * when inactive and -0.8227 when active. Alpha marks the state, and the static Instance lets other
 * code reach it. Slices come back only through ActivatingSlicesCannon, which hands them and
 * ActiveButton to SceneProperties.
 */
using UnityEngine;

public class ButtonCannon : AbstractButton
{
    public GameObject[] slices;
    public GameObject TextCannonAmount;
    public GameObject BackgroundCannon;

    private tk2dSprite spriteBackgroundCannon;
    private Coroutine coroutine;
    private GameObject BackgroundButton;

    /// <summary>
    /// Local z for the hidden state; the shown z values are posBackgroundActive, posTextActive and
    /// 0 for the slices.
    /// </summary>
    private float posDesactive = -100;
    private float posBackgroundActive = 1;
    private float posTextActive = 8;
    /// <summary>
    /// The slice loops run to this count, so slices must hold at least 8 entries or an
    /// IndexOutOfRangeException follows.
    /// </summary>
    private int amountOfSlices = 8;
    /// <summary>
    /// Locks RayUp until ActiveButton or ActivateButton sets this back to true, so one tap spends
    /// at most one cannon.
    /// </summary>
    private bool canActive = true;

    /// <summary>
    /// Set in Awake with no check, so if several exist, the last one to wake is the one kept.
    /// </summary>
    public static ButtonCannon Instance
    {
        get;
        private set;
    }

    public ButtonCannon()
    {
        // Attached in the constructor, so the handler exists before Awake.
        this.RayUp += new RayEventHandler(ButtonCannon_RayUp);
    }

    void ButtonCannon_RayUp(AbstractComponent sender, RayEventArgs e)
    {
        if (canActive)
        {
            // With zero stock or during game over the tap is ignored and canActive stays true.
            if (StorageManager.Instance.GetAmountCannon() > 0
            && !SceneProperties.Instance.IsGameOvering)
            {
                // Cleared before anything else, so input stays locked until reactivation.
                canActive = false;

                StorageManager.Instance.SetAmountCannon(StorageManager.Instance.GetAmountCannon() - 1);
                BackgroundButton.transform.position = new Vector3(5, BackgroundButton.transform.position.y, BackgroundButton.transform.position.z);
                spriteBackgroundCannon.color = new Color(spriteBackgroundCannon.color.r, spriteBackgroundCannon.color.g, spriteBackgroundCannon.color.b, Constantes.ALPHA_CANNON_DESACTIVE);

                // Unlike the atomic button, this handler does not pass the slices to
                // SceneProperties; ActivatingSlicesCannon does that.
                DesactivateSlices();
                UpdateText();

                ButtonManager.Instance.PressedButton(Enums.ButtonType.InGame_Cannon);
            }
        }   
    }

    void Awake()
    {
        Instance = this;
        // BackgroundCannon must be assigned and carry a tk2dSprite, or the alpha changes fail.
        spriteBackgroundCannon = BackgroundCannon.GetComponent<tk2dSprite>();
    }

    void Start()
    {
        // Every state method moves this object, so this lookup must have run and found it first.
        BackgroundButton = GameObject.Find(Strings.ObjectNames.BACKGROUND_BUTTON_CANNON);
        // Tutorial state 1 with zero stock gives the full hide. Otherwise ActivateButton runs and
        // handles zero stock by greying the button.
        if (StorageManager.Instance.GetTutorialCannonState() == 1
            && StorageManager.Instance.GetAmountCannon() == 0)
        {
            DesactivateButton();
        }
        else
        {
            ActivateButton();
        }
        UpdateText();
    }

    /// <summary>
    /// Public here, and it hides the background and text as well as the slices.
    /// </summary>
    public void DesactivateButton()
    {
        canActive = false;

        BackgroundButton.transform.position = new Vector3(5, BackgroundButton.transform.position.y, BackgroundButton.transform.position.z);
        BackgroundCannon.transform.localPosition = new Vector3(BackgroundCannon.transform.localPosition.x, BackgroundCannon.transform.localPosition.y, posDesactive);
        TextCannonAmount.transform.localPosition = new Vector3(TextCannonAmount.transform.localPosition.x, TextCannonAmount.transform.localPosition.y, posDesactive);

        for (int i = 0; i < amountOfSlices; i++)
        {
            slices[i].transform.localPosition = new Vector3(slices[i].transform.localPosition.x, slices[i].transform.localPosition.y, posDesactive);
        }
    }

    public void ActivateButton()
    {
        // The x set here is set again by the branch below, to this value or to 5.
        BackgroundButton.transform.position = new Vector3((float)-0.8227, BackgroundButton.transform.position.y, BackgroundButton.transform.position.z);
        BackgroundCannon.transform.localPosition = new Vector3(BackgroundCannon.transform.localPosition.x, BackgroundCannon.transform.localPosition.y, posBackgroundActive);
        TextCannonAmount.transform.localPosition = new Vector3(TextCannonAmount.transform.localPosition.x, TextCannonAmount.transform.localPosition.y, posTextActive);

        int amountCannon = StorageManager.Instance.GetAmountCannon();

        // With 2 in stock the slices return to z 0, alpha is full and input opens; with 0 the
        // slices stay at posDesactive and input stays locked.
        if (amountCannon > 0)
        {
            BackgroundButton.transform.position = new Vector3((float)-0.8227, BackgroundButton.transform.position.y, BackgroundButton.transform.position.z);

            for (int i = 0; i < amountOfSlices; i++)
            {
                slices[i].transform.localPosition = new Vector3(slices[i].transform.localPosition.x, slices[i].transform.localPosition.y, 0);
            }
            spriteBackgroundCannon.color = new Color(spriteBackgroundCannon.color.r, spriteBackgroundCannon.color.g, spriteBackgroundCannon.color.b, Constantes.ALPHA_CANNON_ACTIVE);
            canActive = true;
        }
        else
        {
            BackgroundButton.transform.position = new Vector3(5, BackgroundButton.transform.position.y, BackgroundButton.transform.position.z);

            for (int i = 0; i < amountOfSlices; i++)
            {
                slices[i].transform.localPosition = new Vector3(slices[i].transform.localPosition.x, slices[i].transform.localPosition.y, posDesactive);
            }
            spriteBackgroundCannon.color = new Color(spriteBackgroundCannon.color.r, spriteBackgroundCannon.color.g, spriteBackgroundCannon.color.b, Constantes.ALPHA_CANNON_DESACTIVE);
            canActive = false;
        }
        UpdateText();
    }

    private void UpdateText()
    {
        // Reads the stock again; Commit makes the tk2d text mesh rebuild.
        tk2dTextMesh textMesh = TextCannonAmount.GetComponent<tk2dTextMesh>();
        textMesh.text = StorageManager.Instance.GetAmountCannon().ToString();
        textMesh.Commit();
    }

    private void DesactivateSlices()
    {
        for (int i = 0; i < amountOfSlices; i++)
        {
            slices[i].transform.localPosition = new Vector3(slices[i].transform.localPosition.x, slices[i].transform.localPosition.y, posDesactive);
        }
    }

    /// <summary>
    /// Changes only the x position, the alpha and canActive; the slices and the stock are left as
    /// they are.
    /// </summary>
    public void ActiveButton()
    {
        BackgroundButton.transform.position = new Vector3((float)-0.8227, BackgroundButton.transform.position.y, BackgroundButton.transform.position.z);
        spriteBackgroundCannon.color = new Color(spriteBackgroundCannon.color.r, spriteBackgroundCannon.color.g, spriteBackgroundCannon.color.b, Constantes.ALPHA_CANNON_ACTIVE);
        canActive = true;
    }

    /// <summary>
    /// Public entry that passes the slices and ActiveButton, as a callback, to SceneProperties.
    /// </summary>
    public void ActivatingSlicesCannon()
    {
        SceneProperties.Instance.ActivatingSlicesCannon(slices, ActiveButton);
    }
}
