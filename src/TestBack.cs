using UnityEngine;
using UnityEngine.SceneManagement;


public class TestBack : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void clickBack(){
        // Replaces the current scene with Map, which must be in Build Settings.
        SceneManager.LoadScene("Map");
    }
}
