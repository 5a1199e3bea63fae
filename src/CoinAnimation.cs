/*
 * Caches its Animation in Awake and plays the ComboAnimation clip on request.
 */
using UnityEngine;

public class CoinAnimation : MonoBehaviour
{
    private Animation anim;
    void Awake()
    {
        anim = this.GetComponent<Animation>();
    }

	public void PlayAnimation()
	{
        anim.Play("ComboAnimation");
	}

    public void SendToPool()
    {
    }
}
