using UnityEngine;

// Mantiene el objeto mirando al eje de la torre a su altura, hasta que se desactiva
public class lookAtTower : MonoBehaviour {
	void Update () {
		transform.LookAt(new Vector3(0, transform.position.y, 0));
	}

	public void disableLookAtTower (float delay) {
		Invoke("disableLook", delay);
	}

	void disableLook () {
		enabled = false;
	}
}
