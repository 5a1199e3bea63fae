/*
 * Shows a 3-2-1 countdown on the text mesh, one number per WaitForRealSeconds(1.0f) step. It then
 * sets SceneProperties.Instance.IsPaused to false and parks the text at local z -100.
 * StopCoroutine cancels the countdown without unpausing.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Atualiza o texto da contagem no incio da fase
/// </summary>
public class TextCountdown : MonoBehaviour
{
	private const int VALUE_INITIAL = 3;
	
	Transform myTransform;
	tk2dTextMesh textMesh;
	
	Coroutine coroutine;
	
	void Start ()
	{
		myTransform = transform;
		textMesh = myTransform.GetComponent<tk2dTextMesh>();
	}
	
	/// <summary>
	/// Needs Start to have run first, since it uses the cached myTransform; the coroutine handle is
	/// kept so StopCoroutine can cancel it.
	/// </summary>
	public void Initialize()
	{
		myTransform.localPosition = new Vector3(0.0f, 0.0f, 8.0f);
		
		this.coroutine = AsyncManager.Execute(this, InitializeCountdown);
	}
	
	public IEnumerator InitializeCountdown()
	{		
		for (int i = VALUE_INITIAL; i > 0; i--)
		{
			textMesh.text = i.ToString();
			textMesh.Commit();
			yield return new WaitForRealSeconds(1.0f);
		}
		
		SceneProperties.Instance.IsPaused = false;
		
		myTransform.localPosition = new Vector3(0.0f, 0.0f, -100.0f);
	}
	
	public void StopCoroutine()
	{
		if (this.coroutine != null)
		{
			AsyncManager.Stop(this.coroutine);
		}
		
		this.coroutine = null;
		
		myTransform.localPosition = new Vector3(0.0f, 0.0f, -100.0f);
	}
}
