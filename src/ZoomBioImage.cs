/*
 * Opens the zoom window on this object and loads the portrait sprite
 * "KleptoBioPhotos/Portraits_Bio_" plus index from Resources into the image.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZoomBioImage : MonoBehaviour 
{
	public Image CatBioPhoto;

	public void OpenZoom(int index)
	{		
		this.gameObject.GetComponent<WindowAnimation> ().ShowWindow ();
		CatBioPhoto.sprite = Resources.Load<Sprite> ("KleptoBioPhotos/Portraits_Bio_" + index);
	}
}
