using System.Collections;
using UnityEngine;

// Rueda de la suerte de la ventana del premio diario: gira desde que se abre la ventana y al pararla
// frena hasta dejar el premio pedido bajo la flecha; entonces el premio del dia se reclama.
public class WheelController : MonoBehaviour
{
	[HideInInspector]
	public DailyRewardController dailyController;

	[Header("Rueda")]
	public Transform wheel;
	public int sectors = 8;
	public float speed = 540f;
	public float stopTime = 3f;

	float angle;
	bool spinning;


	public void StartSpin()
	{
		spinning = true;
		StartCoroutine(spinSound());
	}

	IEnumerator spinSound()
	{
		yield return new WaitForSeconds(1);

		if (spinning)
			dailyController.PlayAudioSpin();
	}

	void Update()
	{
		if (spinning)
		{
			angle += speed * Time.deltaTime;
			wheel.localEulerAngles = new Vector3(0, 0, -angle);
		}
	}

	public void StopSpin(int prize)
	{
		spinning = false;
		StartCoroutine(stopOnPrize(prize));
	}

	IEnumerator stopOnPrize(int prize)
	{
		float startAngle = angle;
		float prizeAngle = prize * 360f / sectors;
		float endAngle = startAngle + 360f + Mathf.Repeat(prizeAngle - startAngle, 360f);
		float time = 0;

		while (time < stopTime)
		{
			time += Time.deltaTime;
			float t = Mathf.Clamp01(time / stopTime);
			angle = startAngle + (endAngle - startAngle) * (1 - (1 - t) * (1 - t));
			wheel.localEulerAngles = new Vector3(0, 0, -angle);
			yield return null;
		}

		dailyController.ActivateGift();
	}
}
