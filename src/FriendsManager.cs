using UnityEngine;

// Keeps the player's friends list alive between scenes; the loading screen turns it off and drops it before the map.
public class FriendsManager : MonoBehaviour {

	public static FriendsManager _instance;

	void Awake () {
		if (_instance != null && _instance != this) {
			Destroy (gameObject);
			return;
		}
		_instance = this;
		DontDestroyOnLoad (gameObject);
	}
}
