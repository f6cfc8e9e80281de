// Replaces the iTween library: a small working one of its own, written from what Pulsador and Camara call.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { easeOutQuint, easeInQuint, easeInOutQuad, easeOutCubic }
    public enum LoopType { pingPong }

    Hashtable args;
    bool enX;
    float from, to, duration, elapsed;

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i < args.Length; i += 2)
            hash[args[i]] = args[i + 1];
        return hash;
    }

    // Moves localPosition.x or .y to the value given, replacing the move running on the target.
    public static void MoveTo(GameObject target, Hashtable args)
    {
        var t = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
        var p = target.transform.localPosition;
        t.args = args;
        // Only one axis moves: when the hash has x, any y is ignored, whereas iTween moves every
        // axis given; iTween also moves the world position unless islocal is set.
        t.enX = args.ContainsKey("x");
        t.from = t.enX ? p.x : p.y;
        t.to = Convert.ToSingle(args[t.enX ? "x" : "y"]);
        t.duration = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : Math.Abs(t.to - t.from) / Convert.ToSingle(args["speed"]);
        t.elapsed = 0;
    }

    void Update()
    {
        if (args == null)
            return;
        elapsed += Time.deltaTime;
        float f = elapsed / duration;
        var done = f >= 1 && !args.ContainsKey("looptype");
        f = done ? 1 : (int)f % 2 == 0 ? f % 1 : 1 - f % 1;
        f = (EaseType)args["easetype"] switch
        {
            EaseType.easeOutQuint => 1 - MathF.Pow(1 - f, 5),
            EaseType.easeInQuint => MathF.Pow(f, 5),
            EaseType.easeOutCubic => 1 - MathF.Pow(1 - f, 3),
            _ => f < .5f ? 2 * f * f : 1 - MathF.Pow(2 - 2 * f, 2) / 2
        };
        var p = transform.localPosition;
        if (enX)
            p.x = from + (to - from) * f;
        else
            p.y = from + (to - from) * f;
        transform.localPosition = p;
        if (done)
        {
            var fin = args;
            args = null;
            ((GameObject)fin["oncompletetarget"]).SendMessage((string)fin["oncomplete"]);
        }
    }
}
