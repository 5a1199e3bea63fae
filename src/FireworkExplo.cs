/*
 * Spawns three pooled firework animations 0.2 seconds apart. Each is placed at a random offset of
 * up to 0.25 in x and y and 0.1 lower in z, and this object destroys itself after the third.
 */
using UnityEngine;
using System.Collections;

public class FireworkExplo : MonoBehaviour {
	void Start () {
		this.StartCoroutine(this.StartExplosions());
	}

	IEnumerator StartExplosions() {
		GameObject objExplosion;
		for (int i=0;i<3;i++) {
			objExplosion = SpawnManager.Instance.InstantiateObjectFromPool ("FireworkAnimated");
			objExplosion.GetComponent<Firework>().PlayAnim();
			// The position is set after PlayAnim, so each firework starts its clip and then moves
			// to its offset.
			objExplosion.transform.position = new Vector3(this.transform.position.x + Random.Range(-.25f, .25f), this.transform.position.y + Random.Range(-.25f, .25f), this.transform.position.z + -.1f);
			yield return new WaitForSeconds(0.2f);
		}
		
		Destroy (this.gameObject);
	}
}
