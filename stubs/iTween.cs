/*
 * Stand-in for the iTween animation library: Hash and MoveTo only. MoveTo eases the object to its
 * "position" (its localPosition where "isLocal" is true) over "time" seconds along the
 * easeInOutBack curve, frame by frame.
 */
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
    public enum EaseType { easeInOutBack }

    Vector3 from, to;
    float duration, elapsed;
    bool isLocal;

    public static Hashtable Hash(params object[] args) {
        var hash = new Hashtable();
        for (int i = 0; i < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) {
        iTween tween = target.AddComponent<iTween>();
        tween.isLocal = args["isLocal"] is bool && (bool)args["isLocal"];
        tween.from = tween.isLocal ? target.transform.localPosition : target.transform.position;
        tween.to = (Vector3)args["position"];
        tween.duration = Convert.ToSingle(args["time"]);
    }

    void Update() {
        elapsed += Time.deltaTime;
        float t = Math.Min(elapsed / duration, 1);
        Vector3 p = from + (to - from) * EaseInOutBack(t);
        if (isLocal) transform.localPosition = p;
        else transform.position = p;
        if (t >= 1) Destroy(this);
    }

    // Overshoots a little at both ends.
    static float EaseInOutBack(float t) {
        const float s = 1.70158f * 1.525f;
        t *= 2;
        if (t < 1) return 0.5f * t * t * ((s + 1) * t - s);
        t -= 2;
        return 0.5f * (t * t * ((s + 1) * t + s) + 2);
    }
}
