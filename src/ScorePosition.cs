/*
 * Fills in one score row. ChangeTexts writes the name, points and position into three tk2d text
 * meshes. ChangePhoto puts a given plane in place of the placeholder photo and the loading
 * indicator. DisableLoading hides only the indicator, for rows that get no photo.
 */
using UnityEngine;

public class ScorePosition : MonoBehaviour {
		#region Const Varibles
		private const float PHOTO_SCALE = 0.38f;
		#endregion

		#region Variables exposed on Unity Inspecor
		public GameObject Photo;
		public GameObject TextName;
		public GameObject TextPoints;
		public GameObject TextPosition;
		public GameObject Loading;
		#endregion
	
		#region Functions
		public void ChangeTexts(string name, string points, string position) {
				tk2dTextMesh objText = TextName.GetComponent<tk2dTextMesh>();
				objText.text = name;
				// tk2d text meshes rebuild their geometry only on Commit, so without it the new
				// text would not show.
				objText.Commit();

				objText = TextPoints.GetComponent<tk2dTextMesh>();
				objText.text = points;
				objText.Commit();

				objText = TextPosition.GetComponent<tk2dTextMesh>();
				objText.text = position;
				objText.Commit();
		}

		public void ChangePhoto(GameObject plane) {
				// Hides the placeholder and the spinner before the plane is fitted into the photo
				// slot.
				Photo.renderer.enabled = false;
				this.Loading.renderer.enabled = false;
				// The plane is parented first so the position, rotation and scale that follow are
				// local to the photo slot.
				plane.transform.parent = Photo.transform;
				plane.transform.localPosition = Vector3.zero;
				plane.transform.localRotation = Quaternion.Euler(270, 0, 0);
				plane.transform.localScale = new Vector3(PHOTO_SCALE, PHOTO_SCALE, PHOTO_SCALE);
				// Moves the plane onto the GUI layer so it is drawn together with the rest of the
				// row.
				plane.layer = Constantes.LayerNumbers.GUI;
		}

		public void DisableLoading() {
				this.Loading.renderer.enabled = false;
		}

		#endregion
}
