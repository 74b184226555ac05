/*
 * Turns swipes across the screen into a rotation of cilindro about its X axis. Start sets up a
 * SwipeControl with three parts, and Update reads its smoothed value each frame.
 */
using UnityEngine;

public class SwipeMap : MonoBehaviour {
	
	SwipeControl swipeCtrl;
	float maxXPos = 115;
	float minXPos;
	float xDist;
	float xDistFactor;
	float rememberYPos;
	
	public float swipeSmoothFactor = 1;
	
	Transform[] obj = new Transform[0];
	public GameObject cilindro;
	// Use this for initialization
	void Start () {
		// minXPos is never assigned, so it stays 0, giving xDist 115 and xDistFactor about 0.0087.
		xDist = maxXPos - minXPos;
		xDistFactor = 1/xDist;
		
		if (swipeCtrl == null) {
			swipeCtrl = gameObject.AddComponent<SwipeControl>();
		}
		swipeCtrl.skipAutoSetup = true;
		swipeCtrl.clickEdgeToSwitch = false;
		swipeCtrl.SetMouseRect (new Rect(0,0,Screen.width,Screen.height));
		swipeCtrl.maxValue = 3;
		swipeCtrl.currentValue = swipeCtrl.maxValue;
		// RoundToInt(1.5) gives a start value of 2.
		swipeCtrl.startValue = Mathf.RoundToInt(swipeCtrl.maxValue*0.5f);
		swipeCtrl.partWidth = Screen.width/swipeCtrl.maxValue;
		swipeCtrl.Setup ();
		swipeSmoothFactor = 1f/swipeCtrl.maxValue;
	}
	
	void Update () {
		// A smoothed value of 3 gives 360, then 10.8 after scaling; EulerAngles reads it as
		// radians.
		float yPos = swipeCtrl.smoothValue*360/3;
		yPos = yPos*0.03f;
		cilindro.transform.localRotation = Quaternion.EulerAngles(new Vector3(yPos, cilindro.transform.localRotation.y, cilindro.transform.localRotation.z));
		
		Debug.Log("Y: "+yPos);
		Debug.Log(cilindro.transform.localRotation.y + " " + yPos);
	}
}
