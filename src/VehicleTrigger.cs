/*
 * Moves a tutorial vehicle up until its world y reaches 0. On first arrival it stops its parent's
 * children, moves the Barrier out and shows the level's tutorial text, plus any level-specific
 * button or hand. It waits there until StartVehicle sets readyToGo or the remaining pieces let the
 * group go on. It then climbs past y 2.6, clears WaveManager's waitingTutorialEvent and returns
 * itself to the pool; Disable resets it for reuse.
 */
using UnityEngine;
using System.Linq;

public class VehicleTrigger : MonoBehaviour {
	
	public float Speed;
	GameObject textMessage;
	
	/// <summary>
	/// alreadyStop makes the arrival setup run once per trip; Disable clears it along with
	/// readyToGo.
	/// </summary>
	public bool alreadyStop;
	public bool readyToGo;
	
	GameObject tutorialHand;
	
	// Use this for initialization
	void Start () 
	{
		alreadyStop = false;
		readyToGo = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (transform.position.y < 0)
		{
			// Scaled by Time.deltaTime, so Speed is in units per second.
			float moveAmount = Speed * Time.deltaTime;
			transform.Translate(Vector3.up * moveAmount);
		}
		else
		{
			if (!alreadyStop)
			{
				alreadyStop = true;
				// SendMessage reaches only the parent's own components, not its other children.
				transform.parent.SendMessage("StopChildren");
				// Every trigger already used on the way up (StartVehicle came first): the group goes on.
				if (readyToGo)
				{
					transform.parent.SendMessage("StartChildren");
				}
				
				GameObject.Find(Strings.ObjectNames.BARRIER).GetComponent<Barrier>().MoveOut();
				
				// The text object is kept in textMessage so it can be destroyed when the vehicle
				// leaves.
				textMessage = (GameObject) Instantiate(Resources.Load(Strings.ObjectNames.TEXT_MESSAGE_TUTORIAL, typeof(GameObject)), new Vector3(0, -1.25f, 1), Quaternion.identity);					
				
				switch (WaveManager.Instance.Level)
				{
					case Constantes.LevelTutorialCatMouse:
						textMessage.GetComponent<tk2dTextMesh>().text = Strings.TutorialMessages.TUTO_CAT_MOUSE;
					break;
					case Constantes.LevelTutorialMissile:
						textMessage.GetComponent<tk2dTextMesh>().text = Strings.TutorialMessages.TUTO_MISSILE_1;
					break;
					case Constantes.LevelTutorialMissileGuided:
						textMessage.GetComponent<tk2dTextMesh>().text = Strings.TutorialMessages.TUTO_MISSILE_GUIDED;
					break;
					case Constantes.LevelTutorialTrapCat:
						textMessage.GetComponent<tk2dTextMesh>().text = Strings.TutorialMessages.TUTO_TRAP_CAT;
					break;
					case Constantes.LevelTutorialCatDisguised:
						textMessage.GetComponent<tk2dTextMesh>().text = Strings.TutorialMessages.TUTO_CAT_DISGUISED;
					break;
					case Constantes.LevelTutorialDynamite:
						textMessage.GetComponent<tk2dTextMesh>().text = Strings.TutorialMessages.TUTO_DYNAMITE;
					break;
					case Constantes.LevelTutorialZigzag:
						textMessage.GetComponent<tk2dTextMesh>().text = Strings.TutorialMessages.TUTO_ZIGZAG;	
					break;
					case Constantes.LevelTutorialSword:
						textMessage.GetComponent<tk2dTextMesh>().text = Strings.TutorialMessages.TUTO_SWORD;
					break;	
					case Constantes.LevelTutorialCannon:
						textMessage.GetComponent<tk2dTextMesh>().text = Strings.TutorialMessages.TUTO_CANNON;
					break;
					// Other levels keep whatever text the prefab carries.
					default:
					break;
				}
				
				textMessage.GetComponent<tk2dTextMesh>().Commit();
				
				if (WaveManager.Instance.Level == Constantes.LevelTutorialDynamite)
				{
					GameObject go = (GameObject) Instantiate(Resources.Load("ButtonAtomic"));
					// Parented to this trigger, so the button rides along when the vehicle leaves.
					go.transform.parent = this.transform;
					go.transform.localPosition = new Vector3(0.9f, -0.86f, -4);
					go.transform.localRotation = new Quaternion();
					go.layer = Constantes.LayerNumbers.GUI;
				}			
				
				if (WaveManager.Instance.Level == Constantes.LevelTutorialCannon)
				{
					GameObject go = (GameObject) Instantiate(Resources.Load("ButtonCannon"));
					go.transform.parent = this.transform;
					go.transform.localPosition = new Vector3(0.9f, -0.86f, -4);
					go.transform.localRotation = new Quaternion();
					go.layer = Constantes.LayerNumbers.GUI;
				}		
			
				if (WaveManager.Instance.Level == Constantes.LevelTutorialSword)
				{
					// Kept in tutorialHand so it can be destroyed as soon as the vehicle moves on.
					tutorialHand = (GameObject) Instantiate(Resources.Load("TutorialHand"));
					tutorialHand.transform.parent = this.transform;
					tutorialHand.transform.localPosition = new Vector3(0.9f, -0.86f, -4);
					tutorialHand.transform.localRotation = new Quaternion();
					tutorialHand.layer = Constantes.LayerNumbers.GUI;
				}
			}
			else
			{
				// Nothing left to hit, however the pieces went (a missile blown up or fallen away on its
				// way up, or a guided one flown off, counts no trigger down, and only the missile's blast
				// takes the cats of level 4): the group goes on.
				Veiculo[] pieces = transform.parent.GetComponentsInChildren<Veiculo>();
				// GetComponentsInChildren skips inactive pieces, and All is true on an empty
				// array, so a group with no active Veiculo left also goes on.
				if (!readyToGo && (pieces.All(v => v is Rato || v is TrapCat) || (WaveManager.Instance.Level == Constantes.LevelTutorialMissile && !pieces.Any(v => v is Missil))))
				{
					transform.parent.SendMessage("StartChildren");
				}
				
				if (readyToGo)
				{
					float moveAmount = Speed * Time.deltaTime;
					transform.Translate(Vector3.up * moveAmount);
				
					// The hand is removed on the first frame of the climb; the null reset keeps
					// this from running again.
					if (tutorialHand != null)
					{
						GameObject.Destroy(tutorialHand);
						tutorialHand = null;	
					}
						
					// Past y 2.6 the trip ends: the tutorial wait is released, the text is
					// destroyed and this object is pooled, with readyToGo cleared first.
					if (transform.position.y > 2.6f)
					{
						WaveManager.Instance.waitingTutorialEvent = false;
						readyToGo = false;
						Destroy(textMessage);
						Util.SendToPool(this.gameObject);	
					}
				}
			}
		}
	}
	
	public void StartVehicle()
	{
		readyToGo = true;
	}
   
	/// <summary>
	/// Resets both flags so a pooled trigger runs its arrival setup again on its next trip, then
	/// deactivates and unparents it.
	/// </summary>
	public void Disable()
	{
		alreadyStop = false;
		readyToGo = false;
		this.gameObject.active = false;
		gameObject.transform.parent = null;
	}
}
