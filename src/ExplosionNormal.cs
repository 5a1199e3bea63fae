/*
 * Plays a normal explosion at 1.5 times scale, with a sound that depends on whether the scene is
 * on fire. For cat explosions it may drop an item after a delay: a life, or a coin spawner. This
 * depends on remaining lives, game type, survival state, the scene's coin drop percentage and a
 * random roll. The object returns to the pool when any clip completes.
 */
using UnityEngine;
using System.Collections;

public class ExplosionNormal : MonoBehaviour {
	tk2dAnimatedSprite anim;
	private Transform myTransform;

	void Awake(){
		this.anim = this.GetComponent<tk2dAnimatedSprite>();
		this.myTransform = this.transform;
	}


	void Start() {
		this.myTransform.localScale = new Vector3(1.5f,1.5f,1.5f);
		this.anim.animationCompleteDelegate = new tk2dAnimatedSprite.AnimationCompleteDelegate(this.CompleteAnim);
	}

	public void PlayAnim(bool isCat) {
		anim.Play(Strings.AnimationNames.EXPLOSION_ANIM);

		SceneProperties SCENE = SceneProperties.Instance;

		if (SCENE.OnFire == false) {
			// OnFire chooses between the normal and the on-fire explosion sound.
			SoundPlayer.Instance.PlaySound(Enums.SoundEffects.ExplosionNormal);
		} else {
			SoundPlayer.Instance.PlaySound(Enums.SoundEffects.ExplosionOnFire);
		}

		// Drops happen only for cats, and only while the golden cat power is off and no tutorial
		// event is awaited.
		if (SCENE.IsPowerGoldenCatActive == false && isCat == true && WaveManager.Instance.waitingTutorialEvent == false) {
			this.StartCoroutine (InstantiateItem ());
		}
	}

	void CompleteAnim(tk2dAnimatedSprite sprite, int clipId) {
		// Completion of any clip pools the object; clipId is not checked.
		Util.SendObjectToPool(this.myTransform.gameObject);
  	}

	IEnumerator InstantiateItem() {
  		yield return new WaitForSeconds(Constantes.TIME_TO_INSTANTIATE_COIN);

		// The roll is 0 to 99, and the bands below compare it with "<=".
		int randNum = Random.Range(0, 100);

		// With one life, the roll falls into bands. For example, with CHANCE_WITH_1_HEART 10 and a
		// drop percentage of 20, rolls 0 to 10 give a life, rolls 11 to 30 give a coin, and higher
		// rolls give nothing. In Hardcore mode or after survival was spent, the life branch is
		// skipped, but rolls of 10 or less still meet the coin condition when the drop percentage
		// is not negative.
		if (SceneProperties.Instance.amountOfLives == 1) {
			if (randNum <= Constantes.CHANCE_WITH_1_HEART && !(Util.gameType == Enums.GameType.Hardcore) && SceneProperties.Instance.spentSurvivalMode == false) {
				Instantiate(Resources.Load(Strings.ObjectNames.LIFE, typeof(GameObject)), new Vector3(this.myTransform.position.x, this.myTransform.position.y, this.myTransform.position.z + -0.6f), Quaternion.identity);
			} else if ((randNum <= Constantes.CHANCE_WITH_1_HEART + SceneProperties.Instance.game.CoinDropPercentage()) || SceneProperties.Instance.OnFire == true) {
				Instantiate(Resources.Load(Strings.ObjectNames.COIN_INSTANTIATOR, typeof(GameObject)), new Vector3(this.myTransform.position.x, this.myTransform.position.y, this.myTransform.position.z + -0.6f), Quaternion.identity);
			}
		} else if (SceneProperties.Instance.amountOfLives == 2) {
			if (randNum <= Constantes.CHANCE_WITH_2_HEART && !(Util.gameType == Enums.GameType.Hardcore) && SceneProperties.Instance.spentSurvivalMode == false) { 
				Instantiate(Resources.Load(Strings.ObjectNames.LIFE, typeof(GameObject)), new Vector3(this.myTransform.position.x, this.myTransform.position.y, this.myTransform.position.z + -0.6f), Quaternion.identity);
			} else if ((randNum <= Constantes.CHANCE_WITH_2_HEART + SceneProperties.Instance.game.CoinDropPercentage()) || SceneProperties.Instance.OnFire == true) {
				Instantiate(Resources.Load(Strings.ObjectNames.COIN_INSTANTIATOR, typeof(GameObject)), new Vector3(this.myTransform.position.x, this.myTransform.position.y, this.myTransform.position.z + -0.6f), Quaternion.identity);
			}
		} else {
			if ((randNum <= SceneProperties.Instance.game.CoinDropPercentage()) || SceneProperties.Instance.OnFire == true) {
				Instantiate(Resources.Load(Strings.ObjectNames.COIN_INSTANTIATOR, typeof(GameObject)), new Vector3(this.myTransform.position.x, this.myTransform.position.y, this.myTransform.position.z + -0.6f), Quaternion.identity);
			}
		}
  	}
}
