// Stand-in for Unity's AnimationCurve: keys evaluated by linear interpolation.
namespace UnityEngine
{
    public partial struct Keyframe
    {
        public float time, value;
    }

    [System.Serializable]
    public partial class AnimationCurve
    {
        public Keyframe[] keys;
        public AnimationCurve() { keys = new Keyframe[0]; }
        /// <summary>
        /// Each key's tangents are ignored here, unlike Unity, which curves between keys along
        /// them.
        /// </summary>
        public float Evaluate(float time)
        {
            if (keys == null || keys.Length == 0) return 0f;
            if (time <= keys[0].time) return keys[0].value;
            for (int i = 1; i < keys.Length; i++)
                if (time <= keys[i].time)
                    return Mathf.Lerp(keys[i - 1].value, keys[i].value, Mathf.InverseLerp(keys[i - 1].time, keys[i].time, time));
            return keys[keys.Length - 1].value;
        }
    }
}
