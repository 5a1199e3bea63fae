using UnityEngine;
using System.Collections;

/// <summary>
/// Notice that slides down to PosYFinal, waits four seconds, slides back to PosYInitial and then
/// destroys itself.
/// </summary>
public class MissionsPopup : MonoBehaviour
{
	const float VELOCITY_Y = 3f;
	
	Transform myTransform;
	bool hasReached;
	bool isStopped;
	float amountToMove;
	public float PosYFinal;
	public float PosYInitial;
	public GameObject TextDescription;
	
	// Use this for initialization
	void Awake () 
	{
		myTransform = transform;
	}
	
	// Use this for initialization
	void Start () 
	{	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(!isStopped)
		{
			// Enquanto não chegou na posição alvo
			if(!hasReached)
			{
				// Speed is proportional to the remaining distance, giving an ease-out that never
				// lands exactly, hence the tolerances below.
				amountToMove = Time.deltaTime * Mathf.Abs(PosYFinal - myTransform.localPosition.y) * VELOCITY_Y;
				// Moves down only, so PosYFinal is expected to lie below PosYInitial.
				myTransform.Translate(Vector3.down * amountToMove); // move em direção ao objetivo
			}
			// Volta em direção a posição inicial
			else
			{
				amountToMove = Time.deltaTime * Mathf.Abs(PosYInitial - myTransform.localPosition.y) * VELOCITY_Y;
				myTransform.Translate(Vector3.up * amountToMove); // move em direção ao objetivo
			}
		}
		
		// Quando chegar na posição anterior, pára de se mover e espera um tempo até voltar para a anterior
		if(Mathf.Abs(PosYFinal - myTransform.localPosition.y) <= 0.01f && !hasReached) // 0.01 pq como ele se move intuitivamente em cada frame, ele até chega e fica eternamente se mexendo um pouquinho, mas parado visualmente
		{
			isStopped = true;
			hasReached = true;
			StartCoroutine(WaitToReturn());
		}
		
		// Func que destroi o ppu quando ele chega na posição final novamente
		if(Mathf.Abs(PosYInitial - myTransform.localPosition.y) <= 0.001f && hasReached)
		{
			Destroy(gameObject);
		}
	}
	
	IEnumerator WaitToReturn()
	{
		yield return new WaitForSeconds(4);
		isStopped = false;
	}
	
	public void ChangeTextDescription(string description)
	{
		tk2dTextMesh textMesh = TextDescription.GetComponent<tk2dTextMesh>();
		textMesh.text = description;
		textMesh.Commit();
	}
}
