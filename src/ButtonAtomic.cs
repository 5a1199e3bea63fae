/*
 * Drives the in-game atomic button. A RayUp spends one stored atomic, but only when canActive is
 * set, the stock is positive and the game is not ending. It then greys the button, hides its
 * slices, refreshes the count and reports to ButtonManager, SceneProperties and MissionManager.
 * Visibility works by moving children on z, with -100 hiding them, and by moving the scene object
 * BackgroundButton on x, 5 when inactive and 0.8181 when active. Alpha on the background sprite
 * marks the state, and Start picks the first state from the tutorial flag and the stock.
 */
using UnityEngine;

public class ButtonAtomic : AbstractButton
{
    public GameObject[] slices;
    public GameObject TextAtomicAmount;
    public GameObject BackgroundAtomic;

    private tk2dSprite spriteBackgroundAtomic;
    private Coroutine coroutine;
    private GameObject BackgroundButton;

    /// <summary>
    /// Local z for the hidden state; the shown z values are posBackgroundActive for the background,
    /// posTextActive for the text and 0 for the slices.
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
    /// Locks RayUp so a second tap cannot spend another atomic until ActiveButton or ActivateButton
    /// sets this back to true.
    /// </summary>
    private bool canActive = true;

    public ButtonAtomic()
    {
        // Attached in the constructor, so the handler is in place before Awake runs.
        this.RayUp += new RayEventHandler(ButtonAtomic_RayUp);
    }

    void ButtonAtomic_RayUp(AbstractComponent sender, RayEventArgs e)
    {
        if (canActive)
        {
            // With zero stock or during game over the tap does nothing and canActive stays true.
            if (StorageManager.Instance.GetAmountAtomic() > 0
            && !SceneProperties.Instance.IsGameOvering)
            {
                // Cleared first, so the button stays locked until a reactivation call.
                canActive = false;

                StorageManager.Instance.SetAmountAtomic(StorageManager.Instance.GetAmountAtomic() - 1);
                BackgroundButton.transform.position = new Vector3(5, BackgroundButton.transform.position.y, BackgroundButton.transform.position.z);
                spriteBackgroundAtomic.color = new Color(spriteBackgroundAtomic.color.r, spriteBackgroundAtomic.color.g, spriteBackgroundAtomic.color.b, Constantes.ALPHA_ATOMIC_DESACTIVE);

                DesactivateSlices();
                UpdateText();
                
                ButtonManager.Instance.PressedButton(Enums.ButtonType.InGame_Atomic);
                // Passes the slices, which were just moved to posDesactive, and ActiveButton as a
                // callback.
                SceneProperties.Instance.ActivatingSlicesAtomic(slices, ActiveButton);

                MissionManager mM = MissionManager.Instance;
                // One use advances both dynamite missions.
                mM.UpdateMission(Enums.Missions.Use10Dynamites);
                mM.UpdateMission(Enums.Missions.Use3Dynamite);
            }
        }
    }

    void Awake()
    {
        // Cached in Awake, so BackgroundAtomic must be assigned and carry a tk2dSprite before the
        // first tap.
        spriteBackgroundAtomic = BackgroundAtomic.GetComponent<tk2dSprite>();
    }

    void Start()
    {
        // Found by name in Start. Every state method moves this object, so they depend on this
        // lookup having found it.
        BackgroundButton = GameObject.Find(Strings.ObjectNames.BACKGROUND_BUTTON_ATOMIC);
        // Tutorial state 1 with zero stock hides everything. Any other case goes through
        // ActivateButton, which still greys the button when the stock is zero.
        if (StorageManager.Instance.GetTutorialDynamiteState() == 1
            && StorageManager.Instance.GetAmountAtomic() == 0)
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
    /// A full hide: unlike the zero-stock branch of ActivateButton, it also pushes the background
    /// and the text to posDesactive.
    /// </summary>
    private void DesactivateButton()
    {
        canActive = false;

        BackgroundButton.transform.position = new Vector3(5, BackgroundButton.transform.position.y, BackgroundButton.transform.position.z);
        BackgroundAtomic.transform.localPosition = new Vector3(BackgroundAtomic.transform.localPosition.x, BackgroundAtomic.transform.localPosition.y, posDesactive);
        TextAtomicAmount.transform.localPosition = new Vector3(TextAtomicAmount.transform.localPosition.x, TextAtomicAmount.transform.localPosition.y, posDesactive);

        for (int i = 0; i < amountOfSlices; i++)
        {
            slices[i].transform.localPosition = new Vector3(slices[i].transform.localPosition.x, slices[i].transform.localPosition.y, posDesactive);
        }
    }

    /// <summary>
    /// Restores the background and text, then branches on the stock. With 3 the slices go to z 0,
    /// alpha is full and input is enabled; with 0 the slices stay hidden, alpha is low and input
    /// stays locked. Each step sets absolute values, so repeated calls give the same result.
    /// </summary>
    public void ActivateButton()
    {
        BackgroundAtomic.transform.localPosition = new Vector3(BackgroundAtomic.transform.localPosition.x, BackgroundAtomic.transform.localPosition.y, posBackgroundActive);
        TextAtomicAmount.transform.localPosition = new Vector3(TextAtomicAmount.transform.localPosition.x, TextAtomicAmount.transform.localPosition.y, posTextActive);

        int atomicAmount = StorageManager.Instance.GetAmountAtomic();

        if (atomicAmount > 0)
        {
            BackgroundButton.transform.position = new Vector3((float)0.8181, BackgroundButton.transform.position.y, BackgroundButton.transform.position.z);

            for (int i = 0; i < amountOfSlices; i++)
            {
                slices[i].transform.localPosition = new Vector3(slices[i].transform.localPosition.x, slices[i].transform.localPosition.y, 0);
            }
            spriteBackgroundAtomic.color = new Color(spriteBackgroundAtomic.color.r, spriteBackgroundAtomic.color.g, spriteBackgroundAtomic.color.b, Constantes.ALPHA_ATOMIC_ACTIVE);
            canActive = true;
        }
        else
        {
            BackgroundButton.transform.position = new Vector3(5, BackgroundButton.transform.position.y, BackgroundButton.transform.position.z);

            for (int i = 0; i < amountOfSlices; i++)
            {
                slices[i].transform.localPosition = new Vector3(slices[i].transform.localPosition.x, slices[i].transform.localPosition.y, posDesactive);
            }
            spriteBackgroundAtomic.color = new Color(spriteBackgroundAtomic.color.r, spriteBackgroundAtomic.color.g, spriteBackgroundAtomic.color.b, Constantes.ALPHA_ATOMIC_DESACTIVE);
            canActive = false;
        }
        UpdateText();
    }

    /// <summary>
    /// Reads the stored amount again, and Commit makes the tk2d text mesh rebuild with the new
    /// string.
    /// </summary>
    private void UpdateText()
    {
        tk2dTextMesh textMesh = TextAtomicAmount.GetComponent<tk2dTextMesh>();
        textMesh.text = StorageManager.Instance.GetAmountAtomic().ToString();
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
    /// Changes only the x position, the alpha and canActive; the slices keep their current z and
    /// the stock is not checked.
    /// </summary>
    public void ActiveButton()
    {
        BackgroundButton.transform.position = new Vector3((float)0.8181, BackgroundButton.transform.position.y, BackgroundButton.transform.position.z);
        spriteBackgroundAtomic.color = new Color(spriteBackgroundAtomic.color.r, spriteBackgroundAtomic.color.g, spriteBackgroundAtomic.color.b, Constantes.ALPHA_ATOMIC_ACTIVE);
        canActive = true;
    }
}
