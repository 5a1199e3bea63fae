/*
 * Starts the PlayBtnAnim clip at Start, in Mix mode so it blends with other clips.
 */
using UnityEngine;

public class ButtonPlayAnimationStarter : MonoBehaviour
{
    void Start()
    {
        GetComponent<Animation>().Play("PlayBtnAnim", AnimationPlayMode.Mix);
    }
}
