/*
 * Gives a cat's Spine skeleton a random animation from a fixed list of eight at start, but only if
 * the skeleton's object is active at that moment.
 */
using UnityEngine;
using Spine.Unity;

public class CatsUnlock : MonoBehaviour
{

    [SerializeField] SkeletonAnimation catSkeleton;
    [SerializeField] int catIndex;

    string[] animations = new string[8] { "ButtLicking", "Greeting", "Hunting", "LickingHand", "Sitting", "Sleeping", "Standing", "YarnBall" };

    // Start is called before the first frame update
    void Start()
    {
        if (catSkeleton.gameObject.activeSelf)
        {
            int aniIndex = Random.Range(0, animations.Length);

            catSkeleton.AnimationName = animations[aniIndex];
        }
    }
}
