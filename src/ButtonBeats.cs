using UnityEngine;

// Latido del boton (el del frasco de estrellas cuando esta casi lleno): mientras esta encendido su escala late.
public class ButtonBeats : MonoBehaviour
{
	public float beatSpeed = 6f;
	public float beatScale = 0.08f;

	Vector3 baseScale = Vector3.one;

	void OnEnable()
	{
		baseScale = transform.localScale;
	}

	void Update()
	{
		transform.localScale = baseScale * (1 + beatScale * Mathf.Abs(Mathf.Sin(Time.time * beatSpeed)));
	}

	void OnDisable()
	{
		transform.localScale = baseScale;
	}
}
