/*
 * Links a vertical scrollbar to a panel and a world object. movingWorld turns the scrollbar value
 * into an X rotation and keeps the Y and Z angles captured at Start. restartPos sends the
 * scrollbar and the panel back to their start once the bar reaches its end.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollViewScript : MonoBehaviour 
{
	public Scrollbar scrollVert;
	public ScrollRect scrollR;
	public GameObject panel;
	public GameObject world;
	Vector3 posInitial;
	Vector3 storePos;

	void Start () 
	{
		posInitial = panel.transform.localPosition;
		storePos = world.transform.eulerAngles;
	}

	void Update () 
	{
	}

	public void restartPos()
	{
		// Only an exact value of 1 triggers the reset.
		if(scrollVert.value == 1.0f)
		{
			Debug.Log("SCR " + scrollVert.value);
			scrollVert.value = 0;
			panel.transform.localPosition = posInitial;
		}
	}

	public void movingWorld()
	{
		// A value from 0 to 1 becomes 0 to 360 degrees, so 0.25 gives 90.
		float y = scrollVert.value*360;
		world.transform.eulerAngles = new Vector3(y,storePos.y,storePos.z);
	}

}
