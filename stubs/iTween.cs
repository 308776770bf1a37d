// Stand-in for the iTween animation package: RotateTo turns an object to the "rotation" given over
// "time" seconds, a little each frame, and ends exactly on it. Only Hash and RotateTo are here.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    Vector3 from;
    Vector3 to;
    float duration;
    float elapsed;

    public static Hashtable Hash()
    {
        return new Hashtable();
    }

    public static void RotateTo(GameObject target, Hashtable args)
    {
        iTween tween = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
        tween.from = target.transform.eulerAngles;
        tween.to = (Vector3)args["rotation"];
        tween.duration = args.ContainsKey("time") ? System.Convert.ToSingle(args["time"]) : 1f;
        tween.elapsed = 0f;
        tween.Turn();
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        Turn();
    }

    void Turn()
    {
        float t = duration <= 0f ? 1f : Mathf.Clamp(elapsed / duration, 0f, 1f);
        transform.eulerAngles = new Vector3(Between(from.x, to.x, t), Between(from.y, to.y, t), Between(from.z, to.z, t));
        if (t >= 1f)
        {
            transform.eulerAngles = to;
            Destroy(this);
        }
    }

    /// <summary>
    /// The angle part way from a to b, the short way round.
    /// </summary>
    static float Between(float a, float b, float t)
    {
        float turn = ((b - a) % 360f + 540f) % 360f - 180f;
        return a + turn * t;
    }
}
