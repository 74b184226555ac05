// Stand-in for iTween: MoveTo, ScaleTo, ColorTo and PunchScale put an iTween component on the target that moves it
// (to a position, or along a path, looking at a target), scales it, fades the colour of its renderers or punches its
// scale over the frames the loop runs, after the delay, once or in a loop / ping-pong, and then removes itself.
// A new tween of a kind replaces the one of that kind already on the object; Stop removes them all. Easing is
// linear (the ease type is ignored).
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeInCubic, easeInOutCubic, easeOutElastic }
    public enum LoopType { none, loop, pingPong }

    string kind;
    Hashtable args;
    float time, delay, elapsed;
    LoopType loopType;
    bool backwards;
    Action<float> apply;

    public static Hashtable Hash(params object[] args)
    {
        var h = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
        return h;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "move", args);
    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "scale", args);
    public static void ScaleTo(GameObject target, Vector3 scale, float time) => Launch(target, "scale", Hash("scale", scale, "time", time));
    public static void ColorTo(GameObject target, Color color, float time) => Launch(target, "color", Hash("color", color, "time", time));
    public static void PunchScale(GameObject target, Hashtable args) => Launch(target, "punchscale", args);

    public static void Stop(GameObject target)
    {
        foreach (var t in target.GetComponents<iTween>()) t.Remove();
    }

    static void Launch(GameObject target, string kind, Hashtable args)
    {
        foreach (var old in target.GetComponents<iTween>()) if (old.kind == kind) old.Remove();
        var t = target.AddComponent<iTween>();
        t.kind = kind;
        t.args = args;
        t.time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
        t.delay = args.ContainsKey("delay") ? Convert.ToSingle(args["delay"]) : 0f;
        t.loopType = args["looptype"] is LoopType l ? l : LoopType.none;
    }

    void Remove()
    {
        enabled = false;
        Destroy(this);
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        if (elapsed < delay) return;
        apply ??= Begin();
        float k = time > 0f ? Mathf.Clamp01((elapsed - delay) / time) : 1f;
        apply(backwards ? 1f - k : k);
        if (k < 1f) return;
        if (loopType == LoopType.none) { Remove(); return; }
        elapsed = delay;
        if (loopType == LoopType.pingPong) backwards = !backwards;
    }

    // Takes the start values and gives the setter of the progress 0..1.
    Action<float> Begin()
    {
        switch (kind)
        {
            case "move":
                var look = args["looktarget"];
                Action lookAt = () => { if (look is Transform lt) transform.LookAt(lt); else if (look is Vector3 lv) transform.LookAt(lv); };
                if (args["path"] is Vector3[] path)
                {
                    var points = args["movetopath"] is bool toPath && !toPath ? path : new[] { transform.position }.Concat(path).ToArray();
                    return k => { transform.position = DG.Tweening.ShortcutExtensions.PointOnPath(points, k); lookAt(); };
                }
                var from = transform.position;
                var to = args["position"] is Transform pt ? pt.position : (Vector3)args["position"];
                return k => { transform.position = Vector3.LerpUnclamped(from, to, k); lookAt(); };
            case "scale":
                var scale = transform.localScale;
                var endScale = args["scale"] is Transform st ? st.localScale : (Vector3)args["scale"];
                return k => transform.localScale = Vector3.LerpUnclamped(scale, endScale, k);
            case "color":
                var renderers = GetComponentsInChildren<Renderer>();
                var colors = renderers.Select(r => r.material.color).ToArray();
                var color = (Color)args["color"];
                return k => { for (int i = 0; i < renderers.Length; i++) renderers[i].material.color = Color.Lerp(colors[i], color, k); };
            default:
                var size = transform.localScale;
                var amount = (Vector3)args["amount"];
                return k => transform.localScale = size + amount * (Mathf.Sin(k * 3f * Mathf.PI) * (1f - k));
        }
    }
}
