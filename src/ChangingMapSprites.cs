/*
 * Updates map decorations to match progress. At start it reads the highest reached level from
 * SqlQuery.getMaxLevel and applies the type of each item whose UnlockLevel is at or below it.
 * Hidden turns off PreLost, Replaced swaps PreLost for Lost, and Unchanged leaves both as set in
 * the scene.
 */
using UnityEngine;

public class ChangingMapSprites : MonoBehaviour
{

    public enum TypeOfItem
    {
        Unchanged,
        Hidden,
        Replaced
    }

    [System.Serializable]
    public struct MapItem
    {
        public GameObject PreLost;
        public GameObject Lost;
        public int UnlockLevel;
        public TypeOfItem type;
    }

    [SerializeField] MapItem[] MainItems;

    // Start is called before the first frame update
    void Start()
    {
        int maxLevel = SqlQuery.getMaxLevel();

        for (int i = 0; i < MainItems.Length; i++)
        {
            // Example: with a max level of 10, items with UnlockLevel 10 or less are processed,
            // while an item at 11 keeps its scene state.
            if(maxLevel >= MainItems[i].UnlockLevel)
            {
                switch (MainItems[i].type)
                {
                    case TypeOfItem.Unchanged:
                        break;
                    case TypeOfItem.Hidden:
                        MainItems[i].PreLost.SetActive(false);
                        break;
                    case TypeOfItem.Replaced:
                        MainItems[i].PreLost.SetActive(false);
                        MainItems[i].Lost.SetActive(true);
                        break;
                    default:
                        break;
                }
                
            }
        }
    }

}
