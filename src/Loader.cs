using UnityEngine;

public class Loader : MonoBehaviour {

    public float speed = -350f;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        transform.Rotate(0, 0, speed * Time.deltaTime % 360);
	}
}
