/*
 * Caches the main camera's transform on start so lookAtCamera can rotate this object using the
 * direction toward it.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class GiftsLookAtCamera : MonoBehaviour {

    private Transform objectToLook;
	// Use this for initialization
	void Start () {
		
        objectToLook = Camera.main.transform;
	}
	
	public void lookAtCamera()
    {
        if(objectToLook != null)
        {
            Vector3 dir = objectToLook.position - this.transform.position;
            // Angle of the direction in the XY plane from the positive X axis, in degrees; for
            // example, dir (0,1) gives 90.
            float angle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;
            Quaternion desiredRotation = Quaternion.Euler(0, 0, angle);
            this.transform.rotation = Quaternion.Euler(new Vector3(desiredRotation[0], this.transform.rotation.y, this.transform.rotation.z));

        }
    }
    
}
