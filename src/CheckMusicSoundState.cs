/*
 * Sets the look of a music or sound toggle once, at Start, from the saved state. The type field
 * picks which stored flag is read and which X marker and icon are used; both are found by name
 * anywhere in the scene. A state of exactly 1 shows full opacity, and any other value dims the
 * toggle.
 */
using UnityEngine;

public class CheckMusicSoundState : MonoBehaviour
{
	/// <summary>
	/// Music selects the music objects and flag; any other value selects the sound ones.
	/// </summary>
	public Enums.MusicSound type;

	void Start ()
	{
		tk2dSlicedSprite backgroundSprite = this.GetComponent<tk2dSlicedSprite>();
		tk2dSprite icon;
		if (type == Enums.MusicSound.Music)
		{
			GameObject objX = GameObject.Find(Strings.ObjectNames.X_MUSIC);
			icon = GameObject.Find(Strings.ObjectNames.ICON_MUSIC).GetComponent<tk2dSprite>();
			
			// On: the X marker's local z goes to -100, and the background and icon alpha go to 1.
			if (StorageManager.Instance.GetMusicState() == 1)
			{
				objX.transform.localPosition = new Vector3(objX.transform.localPosition.x, objX.transform.localPosition.y, -100);
				backgroundSprite.color = new Color(backgroundSprite.color.r, backgroundSprite.color.g, backgroundSprite.color.b, 1);
				icon.color = new Color(icon.color.r, icon.color.g, icon.color.b, 1);
			}
			else
			{
				// Off: the X marker's local z is -1 and alpha is 0.3; the RGB channels are kept
				// and only alpha changes.
				objX.transform.localPosition = new Vector3(objX.transform.localPosition.x, objX.transform.localPosition.y, -1);
				backgroundSprite.color = new Color(backgroundSprite.color.r, backgroundSprite.color.g, backgroundSprite.color.b, 0.3f);
				icon.color = new Color(icon.color.r, icon.color.g, icon.color.b, 0.3f);
			}
		}
		else
		{
			GameObject objX = GameObject.Find(Strings.ObjectNames.X_SOUND);
			icon = GameObject.Find(Strings.ObjectNames.ICON_SOUND).GetComponent<tk2dSprite>();
			
			if (StorageManager.Instance.GetSoundEffectState() == 1)
			{
				objX.transform.localPosition = new Vector3(objX.transform.localPosition.x, objX.transform.localPosition.y, -100);
				backgroundSprite.color = new Color(backgroundSprite.color.r, backgroundSprite.color.g, backgroundSprite.color.b, 1);
				icon.color = new Color(icon.color.r, icon.color.g, icon.color.b, 1);
			}
			else
			{
				objX.transform.localPosition = new Vector3(objX.transform.localPosition.x, objX.transform.localPosition.y, -1);
				backgroundSprite.color = new Color(backgroundSprite.color.r, backgroundSprite.color.g, backgroundSprite.color.b, 0.3f);
				icon.color = new Color(icon.color.r, icon.color.g, icon.color.b, 0.3f);
			}
		}
	}
}
