/*
 * Rotates its object about local z by 22.5 degrees every tenth of a second, with at most one step
 * per frame.
 */
using UnityEngine;

public class ScoreLoading : MonoBehaviour {

		#region Private Variables
		private const float DEFAULT_SPEED = 22.5f;
		private Transform myTransform;
		private float timePassed;
		#endregion

		#region Built-in
		private void Start() {
				myTransform = transform;
		}

		private void Update() {
				timePassed += Time.deltaTime;
				if(timePassed >= 0.1f) {
						timePassed -= 0.1f;
						myTransform.Rotate(0,0,DEFAULT_SPEED);
				}
		}
		#endregion	
}
