// Stand-in for the iTween plug-in (a free tweening library that no registry serves): a small working
// replacement with the calls the scripts make. A tween is a component on its target that advances
// in Update; only the axes named are tweened.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, spring, easeInOutBounce }
    public enum LoopType { none, pingPong }

    enum Kind { Move, Scale, Rotate }

    Kind kind;
    readonly float?[] to = new float?[3];
    bool local;
    float time, delay, elapsed;
    EaseType ease;
    LoopType loop;
    Vector3 from, end;
    bool running;

    /// <summary>Keys are matched without case.</summary>
    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, Kind.Move, args);
    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, Kind.Scale, args);
    public static void RotateTo(GameObject target, Hashtable args) => Launch(target, Kind.Rotate, args);

    public static void Stop(GameObject target)
    {
        foreach (var tween in target.GetComponents<iTween>()) Destroy(tween);
    }

    /// <summary>A new tween of the same kind on an object replaces the one running.</summary>
    static void Launch(GameObject target, Kind kind, Hashtable args)
    {
        foreach (var old in target.GetComponents<iTween>())
            if (old.kind == kind) Destroy(old);
        var tween = target.AddComponent<iTween>();
        tween.kind = kind;
        var position = args["position"] as Vector3?;
        string[] axes = { "x", "y", "z" };
        for (int i = 0; i < 3; i++) tween.to[i] = position?[i] ?? Number(args, axes[i]);
        tween.local = args["islocal"] is true;
        tween.time = Number(args, "time") ?? 1;
        tween.delay = Number(args, "delay") ?? 0;
        tween.ease = args["easetype"] as EaseType? ?? EaseType.linear;
        tween.loop = args["looptype"] as LoopType? ?? LoopType.none;
    }

    static float? Number(Hashtable args, string key) => args[key] == null ? null : Convert.ToSingle(args[key]);

    void Update()
    {
        if (!running)
        {
            delay -= Time.deltaTime;
            if (delay > 0) return;
            running = true;
            from = end = Current();
            for (int i = 0; i < 3; i++) end[i] = to[i] ?? from[i];
        }
        elapsed += Time.deltaTime;
        float t = time > 0 ? Math.Min(elapsed / time, 1) : 1, e = Ease(t);
        var value = Current();
        for (int i = 0; i < 3; i++)
            if (to[i] != null) value[i] = from[i] + (end[i] - from[i]) * e;
        Apply(value);
        if (t < 1) return;
        if (loop == LoopType.pingPong)
        {
            (from, end) = (end, from);
            elapsed = 0;
        }
        else Destroy(this);
    }

    Vector3 Current() => kind == Kind.Scale ? transform.localScale
        : kind == Kind.Rotate ? transform.localEulerAngles
        : local ? transform.localPosition : transform.position;

    void Apply(Vector3 value)
    {
        if (kind == Kind.Scale) transform.localScale = value;
        else if (kind == Kind.Rotate) transform.localEulerAngles = value;
        else if (local) transform.localPosition = value;
        else transform.position = value;
    }

    /// <summary>Both curves other than linear end exactly on the target.</summary>
    float Ease(float t)
    {
        switch (ease)
        {
            case EaseType.spring:
                // Overshoots, then settles as the swing dies away.
                return 1 - MathF.Cos(t * MathF.PI * 2.5f) * (1 - t) * (1 - t);
            case EaseType.easeInOutBounce:
                return t < 0.5f ? (1 - Bounce(1 - 2 * t)) / 2 : (1 + Bounce(2 * t - 1)) / 2;
            default:
                return t;
        }
    }

    /// <summary>Reaches 1 and falls back in ever smaller bounces.</summary>
    static float Bounce(float u) => 1 - MathF.Abs(MathF.Cos(u * MathF.PI * 1.5f)) * (1 - u) * (1 - u);
}
