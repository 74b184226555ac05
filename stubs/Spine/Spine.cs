// Stand-in for the Spine runtime (Spine, Spine.Unity): nothing is drawn. SkeletonAnimation and SkeletonGraphic keep
// the animations they are told in their AnimationState, one track entry a track; an animation queued with
// AddAnimation takes its track once `delay` seconds of the one before it have run, as the loop advances.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Spine
{
    public class Animation
    {
        public string Name { get; }
        public Animation(string name) { Name = name; }
    }

    public class TrackEntry
    {
        public Animation Animation { get; }
        public float Delay { get; }
        public float TrackTime { get; internal set; }
        public TrackEntry(string animationName, float delay) { Animation = new Animation(animationName); Delay = delay; }
    }

    public class AnimationState
    {
        readonly Dictionary<int, TrackEntry> current = new Dictionary<int, TrackEntry>();
        readonly Dictionary<int, Queue<TrackEntry>> queued = new Dictionary<int, Queue<TrackEntry>>();

        Queue<TrackEntry> Queue(int track) => queued.TryGetValue(track, out var q) ? q : queued[track] = new Queue<TrackEntry>();

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            Queue(trackIndex).Clear();
            return current[trackIndex] = new TrackEntry(animationName, 0f);
        }

        public TrackEntry AddAnimation(int trackIndex, string animationName, bool loop, float delay)
        {
            var entry = new TrackEntry(animationName, delay);
            if (current.ContainsKey(trackIndex)) Queue(trackIndex).Enqueue(entry);
            else current[trackIndex] = entry;
            return entry;
        }

        public TrackEntry GetCurrent(int trackIndex) => current.TryGetValue(trackIndex, out var e) ? e : null;

        public void Update(float delta)
        {
            foreach (var track in current.Keys.ToList())
            {
                var entry = current[track];
                entry.TrackTime += delta;
                var q = Queue(track);
                while (q.Count > 0 && entry.TrackTime >= q.Peek().Delay)
                {
                    var next = q.Dequeue();
                    next.TrackTime = entry.TrackTime - next.Delay;
                    current[track] = entry = next;
                }
            }
        }
    }

    public class Skeleton
    {
        public bool flipX;
    }
}

namespace Spine.Unity
{
    public class SkeletonAnimation : MonoBehaviour
    {
        public bool loop;
        Spine.AnimationState state;
        Skeleton skel;

        public Spine.AnimationState AnimationState => state ??= new Spine.AnimationState();
        public Skeleton skeleton => skel ??= new Skeleton();

        // The animation playing on track 0; setting it plays it there, looping as `loop` says.
        public string AnimationName
        {
            get => AnimationState.GetCurrent(0)?.Animation.Name;
            set => AnimationState.SetAnimation(0, value, loop);
        }

        void Update() => AnimationState.Update(Time.deltaTime);
    }

    public class SkeletonGraphic : UnityEngine.UI.MaskableGraphic
    {
        Spine.AnimationState state;
        public Spine.AnimationState AnimationState => state ??= new Spine.AnimationState();

        void Update() => AnimationState.Update(Time.deltaTime);
    }
}
