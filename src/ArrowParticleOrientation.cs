/*
 * Sets the arrow particle's rotation about Z to a fixed angle per direction: right 0, up 90, left
 * 180 and down -90 degrees.
 */
using UnityEngine;

// Orienta la particula de flecha hacia donde viaja
public class ArrowParticleOrientation : MonoBehaviour {
	public void arrowTop () {
		transform.rotation = Quaternion.Euler(0, 0, 90);
	}

	public void arrowDown () {
		transform.rotation = Quaternion.Euler(0, 0, -90);
	}

	public void arrowLeft () {
		transform.rotation = Quaternion.Euler(0, 0, 180);
	}

	public void arrowRight () {
		transform.rotation = Quaternion.Euler(0, 0, 0);
	}
}
