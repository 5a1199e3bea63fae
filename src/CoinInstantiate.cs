/*
 * Spawns a pooled coin with behaviour A at this object's position, 0.6 lower in z. When
 * ShowAmountDoubleCoins is set, it waits 0.3 seconds and spawns a second coin with behaviour B.
 * This object destroys itself only after its last spawn. The obj and script fields are reused for
 * each coin.
 */
using UnityEngine;
using System.Collections;

public class CoinInstantiate : MonoBehaviour {
	private GameObject obj;
	private Coin script;

	void Start() {

		if (SceneProperties.Instance.ShowAmountDoubleCoins)
        {
			obj = SpawnManager.Instance.InstantiateItemFromPool(Strings.ObjectNames.COIN.ToString());
			obj.transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + -0.6f);
			script = obj.GetComponent<Coin> ();
			script.coinBehaviour = Enums.CoinBehaviour.A;
			// InitializeVars is called again after coinBehaviour is set, so the coin picks the
			// speed that matches its behaviour.
			script.InitializeVars ();

			// Destroy is left to WaitToSpawn, because that coroutine runs on this object and reads
			// its transform after the delay.
			AsyncManager.Execute(this, new System.Func<IEnumerator>(this.WaitToSpawn));
        } else {
			obj = SpawnManager.Instance.InstantiateItemFromPool(Strings.ObjectNames.COIN.ToString());
			obj.transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + -0.6f);
			script = obj.GetComponent<Coin> ();
			script.coinBehaviour = Enums.CoinBehaviour.A;
			script.InitializeVars ();

			Destroy(this.gameObject);
        }
	}

	IEnumerator WaitToSpawn() {
		yield return new WaitForSeconds(0.3f);

		obj = SpawnManager.Instance.InstantiateItemFromPool(Strings.ObjectNames.COIN.ToString());
		obj.transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + -0.6f);
		script = obj.GetComponent<Coin> ();
		script.coinBehaviour = Enums.CoinBehaviour.B;
		script.InitializeVars ();

		Destroy(this.gameObject);
  	}
}
