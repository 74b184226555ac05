/*
 * Disables its Button when clicked and re-enables it once more than three seconds of frame time
 * have built up in Update.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Btntime : MonoBehaviour
{
	public bool isClick;
	public float gapTime ;
	
	Button btn;
	private void OnEnable()
	{
		btn = GetComponent<Button>();
		// Removing first keeps repeated enables from stacking duplicate listeners.
		btn.onClick.RemoveListener(OnClick);
		btn.onClick.AddListener(OnClick);
		
	}
	
	// Update is called once per frame
	void Update()
	{
		if (isClick)
		{
			gapTime += Time.deltaTime;
			if (gapTime > 3)
			{
				gapTime = 0;
				btn.interactable = true;
				isClick = false;
			}
		}
	}
	
	void OnClick()
	{
		isClick = true;
		btn.interactable = false;
	}
}
