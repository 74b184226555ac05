using UnityEngine;

// Escudo en la camara: al activarse sacude la vista y se apaga solo
public class ShieldBehaviour : MonoBehaviour {
	public float duration = 1f;

	void OnEnable () {
		GameControll.instance.cameraControll.shakeCameraPosition(0.02f);
		Invoke("disableShield", duration);
	}

	void disableShield () {
		enabled = false;
	}
}
