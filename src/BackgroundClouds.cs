/*
 * Scrolls a cloud layer down at Velocity units per second and moves it back up to posToGo once it
 * reaches posToLeave, so it loops without end. Start tints each child tk2dSprite once: dark
 * colours in hardcore mode in the game scene, normal colours otherwise, with IsInFront picking the
 * front or back shade. StopClouds freezes the scroll by zeroing Velocity.
 */
using UnityEngine;

public class BackgroundClouds : MonoBehaviour
{
    private Transform myTransform;
    public float Velocity;
    public float posToLeave;
    public float posToGo;
    public bool IsInFront;

    void Start()
    {
        myTransform = transform;

        if (Util.gameType == Enums.GameType.Hardcore
            && Application.loadedLevelName == Strings.SceneNames.GAME
            )
        {
            foreach (tk2dSprite sprite in GetComponentsInChildren<tk2dSprite>())
            {
                if (IsInFront)
                    sprite.color = Constantes.COLOR_CLOUD_DARK_1;
                else
                    sprite.color = Constantes.COLOR_CLOUD_DARK_2;
            }
        }
        else
        {
            foreach (tk2dSprite sprite in GetComponentsInChildren<tk2dSprite>())
            {
                if (IsInFront)
                    sprite.color = Constantes.COLOR_CLOUD_NORMAL_FRONT;
                else
                    sprite.color = Constantes.COLOR_CLOUD_NORMAL_BACK;
            }
        }
    }

    void Update()
    {
        myTransform.Translate(Vector3.down * Time.deltaTime * Velocity);
        // The wrap keeps x and z and overwrites y, so any overshoot below posToLeave is dropped
        // rather than carried over.
        if (myTransform.position.y <= posToLeave)
            myTransform.position = new Vector3(myTransform.position.x, posToGo, myTransform.position.z);

    }

    public void StopClouds()
    {
        Velocity = 0;
    }
}
