// Part of the Unity stand-in: members the map's visual scripts call. Particle systems started and stopped with
// their children, and a quaternion's components by index (x, y, z, w).
namespace UnityEngine
{
    public partial class ParticleSystem
    {
        public void Play(bool withChildren) { foreach (var p in withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this }) p.Play(); }
        public void Stop(bool withChildren) { foreach (var p in withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this }) p.Stop(); }
    }

    public partial struct Quaternion
    {
        public float this[int index] => index == 0 ? x : index == 1 ? y : index == 2 ? z : w;
    }
}
