/*
 * Builds the buttons of a modal popup at run time. Each Create method instantiates a button prefab
 * at a placeholder's local position and rotation, puts it and its direct children on the GUI
 * layer, stores the given callback on the ButtonManager singleton and records which kind of popup
 * this is. OnEscapePressed then runs the stored callback that matches that recorded kind, so the
 * buttons must be created before Escape is handled.
 */
using UnityEngine;
using System.Collections;

public class ModalPopupWithButton : MonoBehaviour
{
	public enum ModalType
	{
		YesNo,
		Ok,
		Cancel
	}
	
	/// <summary>
	/// Set by the last Create call. A Yes/No popup answers Escape with the No callback, so
	/// CreateButtonNo is needed as well as CreateButtonYes.
	/// </summary>
	ModalType mModalType;
	public GameObject Status;
	// Position
	public GameObject ButtonYesPosition;
	public GameObject ButtonNoPosition;
	public GameObject ButtonCancelPosition;
	// Prefab
	public GameObject ButtonYesPrefab;
	public GameObject ButtonNoPrefab;
	public GameObject ButtonCancelPrefab;
	public GameObject ButtonOkPrefab;
	
	public void SetText(string text)
	{
		Status.GetComponent<tk2dTextMesh>().text = text;
		Status.GetComponent<tk2dTextMesh>().Commit();
	}
	
	public void CreateButtonYes(Funcao act)
	{
		
		GameObject button;
		// Instantiate the prefabs
		button = (GameObject)Instantiate(ButtonYesPrefab);
		button.transform.parent = ButtonYesPosition.transform.parent;
		button.transform.localPosition = ButtonYesPosition.transform.localPosition;
		button.transform.localRotation = ButtonYesPosition.transform.localRotation;
		ButtonManager.Instance.actionYes = act;
		button.layer = Constantes.LayerNumbers.GUI;
		// Only direct children are moved to the GUI layer; deeper descendants keep their prefab
		// layer.
		for(int i=0; i<button.transform.childCount; i++)
			button.transform.GetChild(i).gameObject.layer = Constantes.LayerNumbers.GUI;
		// Muda tipo de Popup atual
		mModalType = ModalType.YesNo;
	}
	
	public void CreateButtonNo(Funcao act)
	{
		GameObject button;
		// Instantiate the prefabs
		button = (GameObject)Instantiate(ButtonNoPrefab);
		button.transform.parent = ButtonNoPosition.transform.parent;
		button.transform.localPosition = ButtonNoPosition.transform.localPosition;
		button.transform.localRotation = ButtonNoPosition.transform.localRotation;
		ButtonManager.Instance.actionNo = act;
		button.layer = Constantes.LayerNumbers.GUI;
		for(int i=0; i<button.transform.childCount; i++)
			button.transform.GetChild(i).gameObject.layer = Constantes.LayerNumbers.GUI;
		// Muda tipo de Popup atual
		mModalType = ModalType.YesNo;
	
	}
	
	public void CreateButtonOk(Funcao act)
	{
		GameObject button;
		// Instantiate the prefabs
		button = (GameObject)Instantiate(ButtonOkPrefab);
		// The Ok button takes the Yes placeholder's parent but the Cancel placeholder's local
		// position and rotation.
		button.transform.parent = ButtonYesPosition.transform.parent;
		button.transform.localPosition = ButtonCancelPosition.transform.localPosition;
		button.transform.localRotation = ButtonCancelPosition.transform.localRotation;
		ButtonManager.Instance.actionOk = act;
		button.layer = Constantes.LayerNumbers.GUI;
		for(int i=0; i<button.transform.childCount; i++)
			button.transform.GetChild(i).gameObject.layer = Constantes.LayerNumbers.GUI;
		// Muda tipo de Popup atual
		mModalType = ModalType.Ok;
	
	}
	
	public void CreateButtonCancel(Funcao act, bool waitToShowButton)
	{
		// With waiting on, the button and its callback appear only after
		// Constantes.WAIT_TO_SHOW_BUTTON seconds, and until then mModalType keeps its previous
		// value.
		if(waitToShowButton)
		{
			StartCoroutine(WaitToShowButton(act));
		}
		else
		{
			CreateAndShowButton(act);
		}
	}
	
	IEnumerator WaitToShowButton(Funcao act)
	{
		yield return new WaitForSeconds(Constantes.WAIT_TO_SHOW_BUTTON);
		CreateAndShowButton(act);
	}
	
	void CreateAndShowButton(Funcao act)
	{
		GameObject button;
		// Instantiate the prefabs
		button = (GameObject)Instantiate(ButtonCancelPrefab);
		button.transform.parent = ButtonCancelPosition.transform.parent;
		button.transform.localPosition = ButtonCancelPosition.transform.localPosition;
		button.transform.localRotation = ButtonCancelPosition.transform.localRotation;
		ButtonManager.Instance.actionCancel = act;
		button.layer = Constantes.LayerNumbers.GUI;
		for(int i=0; i<button.transform.childCount; i++)
			button.transform.GetChild(i).gameObject.layer = Constantes.LayerNumbers.GUI;
	
		// Muda tipo de Popup atual
		mModalType = ModalType.Cancel;
	}
	
	// Listener
	public void OnEscapePressed()
	{
		// A fresh component holds YesNo, the enum's first member, so Escape before any Create call
		// invokes actionNo.
		switch(mModalType)
		{
		case ModalType.Cancel:
			ButtonManager.Instance.actionCancel();
			break;
		case ModalType.Ok:
			ButtonManager.Instance.actionOk();
			break;
		case ModalType.YesNo:
			ButtonManager.Instance.actionNo();
			break;
		}
		
	}
}
