// Stand-in for iTween, the outside tweening code: a small working replacement with the calls and
// keys the scripts use. A tween is a component on its target that moves or turns it frame by frame
// over "time" seconds (1 where none is given), once, looping or ping-ponging; a new tween of the
// same kind on an object replaces the old one.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum LoopType { none, loop, pingPong }

    bool turn, local;
    Vector3 from, to;
    float time, elapsed;
    string ease;
    LoopType loop;

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        bool local = args["islocal"] is bool && (bool)args["islocal"];
        Add(target, args, false, local, local ? target.transform.localPosition : target.transform.position, (Vector3)args["position"]);
    }

    public static void MoveBy(GameObject target, Hashtable args)
    {
        Vector3 at = target.transform.localPosition;
        Add(target, args, false, true, at, at + Amount(args));
    }

    // Amounts are whole turns
    public static void RotateBy(GameObject target, Hashtable args)
    {
        Vector3 at = target.transform.rotation.eulerAngles;
        Add(target, args, true, false, at, at + Amount(args) * 360);
    }

    static Vector3 Amount(Hashtable args) { return new Vector3(Get(args, "x", 0), Get(args, "y", 0), Get(args, "z", 0)); }
    static float Get(Hashtable args, string key, float fallback) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback; }

    static void Add(GameObject target, Hashtable args, bool turn, bool local, Vector3 from, Vector3 to)
    {
        foreach (iTween old in target.GetComponents<iTween>()) if (old.turn == turn) Destroy(old);
        iTween tween = target.AddComponent<iTween>();
        tween.turn = turn;
        tween.local = local;
        tween.from = from;
        tween.to = to;
        tween.time = Get(args, "time", 1);
        tween.ease = args["easeType"] as string;
        object loop = args["loopType"];
        tween.loop = loop is string ? (LoopType)Enum.Parse(typeof(LoopType), (string)loop) : loop == null ? LoopType.none : (LoopType)loop;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float t = Math.Min(elapsed / time, 1);
        float e = ease == "linear" ? t
            : ease == "easeInOutExpo" ? (t < 0.5f ? (float)Math.Pow(2, 20 * t - 10) / 2 : (2 - (float)Math.Pow(2, 10 - 20 * t)) / 2)
            : 1 - (float)Math.Pow(2, -10 * t);
        Vector3 v = t < 1 ? from + (to - from) * e : to;
        if (turn) transform.rotation = Quaternion.Euler(v.x, v.y, v.z);
        else if (local) transform.localPosition = v;
        else transform.position = v;
        if (t < 1) return;
        elapsed = 0;
        if (loop == LoopType.pingPong) { to = from; from = v; }
        else if (loop == LoopType.none) Destroy(this);
    }
}
