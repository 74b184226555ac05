using DG.Tweening;
using UnityEngine;

// Animacion del ascenso de medalla del premio diario: PutAway la encoge y la guarda.
public class PickupHeartAnimation : MonoBehaviour
{
	public float Duration = 0.5f;

	public void PutAway()
	{
		transform.DOScale(Vector3.zero, Duration).OnComplete(() =>
		{
			gameObject.SetActive(false);
			transform.localScale = Vector3.one;
		});
	}
}
