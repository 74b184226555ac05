// Stand-in for Simple Waypoint System's splineMove (SWS): the mover component an NPC model carries; it keeps the
// rotation axes the game locks. Nothing here moves it along a spline.
using UnityEngine;

namespace SWS
{
    public class splineMove : MonoBehaviour
    {
        public DG.Tweening.AxisConstraint lockRotation;
    }
}
