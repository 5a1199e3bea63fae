/*
 * Hides the banner ad while an object with this component exists. When the last such object is
 * destroyed, it recreates a top-centered 320x50 phone banner. Both steps run only when ads are
 * enabled.
 */
using UnityEngine;

public class RemoveBannerBehaviour : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
        if (AdsActivationManager.IsEnabled)
        {
            peldador.Admob.AdmobController.RemoveBanner();
        }
	}

    void OnDestroy()
    {
        var scripts = GameObject.FindObjectsOfType<RemoveBannerBehaviour>();
        if (scripts.Length == 0 || scripts.Except(this).Count() == 0)
        {
            if (AdsActivationManager.IsEnabled)
            {
                peldador.Admob.AdmobController.CreateBanner(peldador.Admob.AdMobBannerKind.Phone320x50, peldador.Admob.AdMobAdPositionType.TopCenter, false);
            }
        }
    }
}
