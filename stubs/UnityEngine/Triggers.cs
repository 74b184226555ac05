// Stand-in for Unity's trigger colliders: once a frame, after the Update messages, a collider whose bounds come to
// overlap an enabled trigger collider's sends OnTriggerEnter(other) to both objects, as the physics step does.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public partial class Collider
    {
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        static Collider()
        {
            Engine.Ticked += StepTriggers;
            Engine.Resetting += touching.Clear;
        }

        static void StepTriggers()
        {
            var live = Object.FindObjectsOfType<Collider>().Where(c => c.enabled).ToList();
            var now = new HashSet<(Collider, Collider)>();
            foreach (var trigger in live.Where(c => c.isTrigger))
                foreach (var other in live)
                    if (other.gameObject != trigger.gameObject && Overlap(trigger.bounds, other.bounds)) now.Add((trigger, other));
            foreach (var (trigger, other) in now.Where(p => !touching.Contains(p)).ToList())
            {
                foreach (var b in trigger.GetComponents<MonoBehaviour>()) Messages.Call(b, "OnTriggerEnter", other);
                foreach (var b in other.GetComponents<MonoBehaviour>()) Messages.Call(b, "OnTriggerEnter", trigger);
            }
            touching.Clear();
            touching.UnionWith(now);
        }

        static bool Overlap(Bounds a, Bounds b)
            => a.min.x <= b.max.x && b.min.x <= a.max.x && a.min.y <= b.max.y && b.min.y <= a.max.y && a.min.z <= b.max.z && b.min.z <= a.max.z;
    }
}
