/*
 * Moves the object along its local up axis at a signed speed and reacts to a click according to
 * its object name; any collision destroys both objects.
 */
using UnityEngine;

public class _Veiculo : MonoBehaviour
{
	public float velocity;
	void Start()
	{
	}

	public virtual void Update()
	{
		float fVelocityDelta = Time.deltaTime * velocity;
		transform.Translate(Vector3.up * fVelocityDelta);
	}

	public void CustomMouseDown()
	{
		switch (gameObject.transform.name)
		{
			case "Cat":
				Destroy(this.gameObject);
				break;
			case "CatDisguised":
				Destroy(this.gameObject);
				break;
			case "Cloud":
				break;
			case "Missile":
				// The first click reverses and damps the missile (5 becomes -4); a later click,
				// with velocity zero or negative, sends Destroi to everything within radius 1.
				if (velocity > 0)
				{
					velocity *= -0.8f;
				}
				else
				{
					foreach (Collider collider in Physics.OverlapSphere(transform.position, 1f))
					{
						collider.gameObject.SendMessage("Destroi", SendMessageOptions.DontRequireReceiver);
					}
				}
				break;
			case "MissileGuided":
				if (velocity > 0)
				{
					velocity *= -0.4f;
				}
				else
				{
					foreach (Collider collider in Physics.OverlapSphere(transform.position, 1f))
					{
						collider.gameObject.SendMessage("Destroi", SendMessageOptions.DontRequireReceiver);
					}
				}
				break;
			case "Mouse":
				Destroy(this.gameObject);
				break;
			case "TrapCat":
				// Each click reverses and halves the speed, so 4 becomes -2, then 1.
				velocity *= -0.5f;
				break;
		}
	}

	public void OnCollisionEnter(Collision collision)
	{
		Destroy(collision.gameObject);
		Destroy(this.gameObject);
	}

	public void Destroi()
	{
		Destroy(this.gameObject);
	}
}
