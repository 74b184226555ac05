/*
 * At start, calls SqlQuery.getMaxLevel and then turns off the MeshRenderer of every map cat listed
 * in Cats.
 */
using UnityEngine;

public class ChangingMapCatSprites : MonoBehaviour
{

    [System.Serializable]
    public struct MapCat
    {
        public int catIndex;
        public GameObject cat;
    }

    [SerializeField] MapCat[] Cats;

    // Start is called before the first frame update
    void Start()
    {
        SqlQuery.getMaxLevel();


        for (int i = 0; i < Cats.Length; i++)
        {
            Cats[i].cat.GetComponent<MeshRenderer>().enabled = false;
        }
    }

}
