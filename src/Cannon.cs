/*
 * Automatic cannon that locks onto the first vehicle in SpawnManager's aim list, turns toward it
 * and, after a fixed delay, destroys it if that vehicle is still first in the list. Update picks a
 * target only when none is locked and starts WaitToDestroy for it; the coroutine fires, updates
 * the ammo text and clears the lock so a later frame can choose again. When the ammo reaches zero,
 * the cannon's parent, the aim line and the aim marker are destroyed together. DisableTutorial and
 * EnableTutorial move the cannon and its ammo box along local x and stop or resume targeting.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Cannon : MonoBehaviour
{

	/// <summary>
	/// Seconds between locking a target and firing at it.
	/// </summary>
	public const float TIME_COOLDOWN_CANNON_DESTROY = 0.4f;
	public const int AMOUNT_OF_AMMO = 20;
	private const float POS_ACTIVE = 0;
	private const float POS_ACTIVE_BOX = -0.117399f;
	/// <summary>
	/// Coordinate used to park the aim marker out of the way and to move the cannon and box aside.
	/// </summary>
	private const float POS_DESACTIVE = -100;
	
	private Transform myTransform;
	private GameObject objectLocked;

	public GameObject PrefabAimLine;
	private GameObject aimLine;
	private LineRenderer aimLineRenderer;
		public GameObject PrefabAim;
		private GameObject aim;
		/// <summary>
		/// Set once the aim line has been drawn toward a target; WaitToDestroy requires it before
		/// firing.
		/// </summary>
		private bool lastInstanceAim;

	private int ammo_left = AMOUNT_OF_AMMO;
	private bool onTutorial;

	public GameObject ObjectAmountOfAmmo;
	private tk2dTextMesh TextAmountOfAmmo;

    public GameObject BoxAmountOfAmmo;
    public GameObject BoxStrokeAmountOfAmmo;

	void Start()
	{
		// Three shots while a tutorial event is pending, 20 otherwise.
		if (WaveManager.Instance.waitingTutorialEvent)
		{
			ammo_left = 3;
		}
		else
		{
			ammo_left = AMOUNT_OF_AMMO;
		}

		myTransform = this.transform;

		aimLine = (GameObject)Object.Instantiate(PrefabAimLine);
		aimLineRenderer = aimLine.GetComponent<LineRenderer>();
		// With both ends at the origin the line has zero length, so nothing shows until a target
		// is locked.
		aimLineRenderer.SetPosition (0, new Vector3(0, 0, 0));
		aimLineRenderer.SetPosition (1, new Vector3(0, 0, 0));

				aim = (GameObject)Object.Instantiate(PrefabAim);
				aim.transform.position = new Vector3(POS_DESACTIVE, POS_DESACTIVE, POS_DESACTIVE);

		TextAmountOfAmmo = ObjectAmountOfAmmo.GetComponent<tk2dTextMesh>();
		TextAmountOfAmmo.text = ammo_left + "";
		TextAmountOfAmmo.Commit();
	}

	void Update()
	{
		if (!onTutorial)
		{
			if (objectLocked == null)
			{
				if (SpawnManager.Instance.VehiclesToAim.Count > 0)
				{
					objectLocked = SpawnManager.Instance.VehiclesToAim[0];

					// Started once per lock: while objectLocked is non-null, this branch is
					// skipped and no second coroutine starts.
					StartCoroutine(WaitToDestroy());
				}
			}
			else if (!SceneProperties.Instance.IsGameOvering)
			{
				// Angle from vertical toward the target, asin(dx / distance). For dx = 1 and dy =
				// 1 the ratio is 1/√2, giving π/4, which the next line turns into 45 degrees;
				// results lie between -90 and 90.
				float angleToMove = Mathf.Asin((objectLocked.transform.position.x - transform.position.x)/Mathf.Sqrt(Mathf.Pow(objectLocked.transform.position.y - transform.position.y, 2) + Mathf.Pow(objectLocked.transform.position.x - transform.position.x, 2)));
				
				angleToMove = 180*(angleToMove)/Mathf.PI;
				
				myTransform.eulerAngles = new Vector3(0, 0, angleToMove);

				if (objectLocked != null)
				{
					aimLineRenderer.SetPosition(0, new Vector3(transform.position.x, transform.position.y, 5f));
					aimLineRenderer.SetPosition(1, objectLocked.transform.position);
					
					aimLineRenderer.SetColors(new Color(0.6f, 0, 0, 0.1568f), new Color(0.6f, 0, 0, 0.1568f));

					lastInstanceAim = true;

						aim.transform.position = new Vector3(objectLocked.transform.position.x, objectLocked.transform.position.y, objectLocked.transform.position.z - 0.1f);

				}
			}
		}
	}

	IEnumerator WaitToDestroy()
	{
		yield return new WaitForSeconds(TIME_COOLDOWN_CANNON_DESTROY);

		// Fires only if the game is not ending and the locked vehicle is still first in the aim
		// list; otherwise no shot is taken and no ammo is spent.
		if (!SceneProperties.Instance.IsGameOvering && lastInstanceAim && SpawnManager.Instance.VehiclesToAim.Count > 0 && objectLocked != null && objectLocked == SpawnManager.Instance.VehiclesToAim[0])
		{
			objectLocked.GetComponent<Veiculo>().Destruir(Enums.MouseDownAction.Cannon);

			ammo_left--;
			TextAmountOfAmmo.text = ammo_left + "";
			TextAmountOfAmmo.Commit();

			if (ammo_left <= 0)
			{
				DestroyThisCannon();
			}
		}

		// This reset runs whether or not a shot was fired, and clearing objectLocked lets the next
		// Update lock a new target.
		aimLineRenderer.SetPosition(0, new Vector3(0, 0, 0));
		aimLineRenderer.SetPosition(1, new Vector3(0, 0, 0));

				aim.transform.position = new Vector3(POS_DESACTIVE, POS_DESACTIVE, POS_DESACTIVE);

		objectLocked = null;
	}

	public void DestroyThisCannon()
	{
		// The parent is destroyed, not only this object, so the ammo box goes with it; the aim line
		// and the aim marker stand apart and go too. Unity defers the actual destroy to the end of
		// the frame, which is why myTransform is still readable below.
		Destroy(transform.parent.gameObject);
		Destroy(aimLine);
		Destroy(aim);

		GameObject obj_explosion = SpawnManager.Instance.InstantiateObjectFromPool(Strings.AnimationNames.EXPLOSION_NORMAL);
		obj_explosion.GetComponent<ExplosionNormal>().PlayAnim(false);
		// The explosion is placed 0.2 below the cannon's z.
		obj_explosion.transform.position = new Vector3(myTransform.position.x, myTransform.position.y, myTransform.position.z + (-0.2f));

		ButtonCannon.Instance.ActivatingSlicesCannon();

	}

	public void DisableTutorial()
	{
		// With onTutorial true, Update neither locks nor tracks targets.
		onTutorial = true;
		myTransform.localPosition = new Vector3(POS_DESACTIVE, myTransform.localPosition.y, myTransform.localPosition.z);
        BoxAmountOfAmmo.transform.localPosition = new Vector3(POS_DESACTIVE, BoxAmountOfAmmo.transform.localPosition.y, BoxAmountOfAmmo.transform.localPosition.z);
	}

	public void EnableTutorial()
	{
		onTutorial = false;
		myTransform.localPosition = new Vector3(POS_ACTIVE, myTransform.localPosition.y, myTransform.localPosition.z);
        BoxAmountOfAmmo.transform.localPosition = new Vector3(POS_ACTIVE_BOX, BoxAmountOfAmmo.transform.localPosition.y, BoxAmountOfAmmo.transform.localPosition.z);
	}
}
