// Stand-in for the Unity engine: what the plugin, tests and example call.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
namespace UnityEngine {
public class Object {
    bool destroyed;
    static Object Alive(Object o)=>o is null||o.destroyed?null:o;
    public static bool operator==(Object a,Object b)=>ReferenceEquals(Alive(a),Alive(b));
    public static bool operator!=(Object a,Object b)=>!(a==b);
    internal void Send(string message)=>GetType().GetMethod(message,BindingFlags.Instance|BindingFlags.NonPublic)?.Invoke(this,null);
    /// <summary>
    /// Destruction and the OnDestroy call happen at once here, unlike Unity, which defers
    /// destroying to the end of the frame.
    /// </summary>
    public static void Destroy(Object o){ o.destroyed=true; o.Send("OnDestroy"); }
}
public class MonoBehaviour:Object { public bool enabled=true; }
public class ParticleSystemForceField:Object { public float endRange; }
public class GameObject:Object {
    readonly List<Object> components=new List<Object>();
    public T AddComponent<T>() where T:Object,new(){ var c=new T(); components.Add(c); c.Send("Awake"); return c; }
    public T[] GetComponentsInChildren<T>(bool includeInactive)=>components.OfType<T>().ToArray();
}
public static class Mathf { public static bool Approximately(float a,float b)=>System.Math.Abs(a-b)<1e-5f; }
}
