using UnityEngine;
 
public class LockpickCheck : MonoBehaviour
{
    // Type is used to determine the correct lock pick to see
    public Enums.LockpickType type;

    // Use this for initialization
    void Start()
    {
        StorageManager storage = StorageManager.Instance;
 
		switch(type)
        {
		case Enums.LockpickType.HardcoreMode:
		    // Checks if hardcore mode is unlocked
		    if(storage.GetHardcoreModeState() == 1)
		    {
				transform.localPosition = new Vector3(1.5f, transform.localPosition.y, transform.localPosition.z);
			}
			break;
		case Enums.LockpickType.KidMode:
			// Checks if kid mode is unlocked
		    if(StorageManager.Instance.GetKidModeState() == 1)
		    {
				transform.localPosition = new Vector3(1.5f, transform.localPosition.y, transform.localPosition.z);
			}
			break;
		default:
			break;
		}
    }
}
