using TigerForge;
using UnityEngine;

public class TestLifeDirector : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void click(){
        if(GameObject.Find("LifesDirector") != null){
        }
    }
}
