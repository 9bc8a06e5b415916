// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform): no engine runs on these machines, so this plain version
// keeps a scene's objects in memory and calls the scripts' messages as Unity does. The host
// builds a scene with new GameObject and AddComponent and runs it with Host.RunFrame.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object o) => o != null && !o.destroyed;

        public static T FindObjectOfType<T>() where T : Object =>
            GameObject.all.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<T>().FirstOrDefault();

        /// <summary>Removes the object or component at the end of the running frame, or at once between frames; null is ignored.</summary>
        public static void Destroy(Object obj)
        {
            // While a frame runs the object is queued and RunFrame destroys it afterwards; between
            // frames it goes at once, whereas Unity always delays destruction until after the
            // current Update loop.
            if (Host.running) Host.doomed.Add(obj);
            else if (obj is GameObject g)
            {
                g.destroyed = true;
                GameObject.all.Remove(g);
                foreach (var c in g.components.ToList()) Destroy(c);
                foreach (var child in GameObject.all.Where(o => o.transform.parent == g.transform).ToList()) Destroy(child);
            }
            else if (obj is Component c)
            {
                // No OnDisable or OnDestroy is sent to a destroyed script here; Unity sends both.
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                Host.invokes.RemoveAll(i => i.target == c);
                Host.coroutines.RemoveAll(r => r.target == c);
            }
        }
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            all.Add(this);
            transform = AddComponent<Transform>();
        }

        public static GameObject FindGameObjectWithTag(string tag) =>
            all.FirstOrDefault(g => g.activeSelf && g.tag == tag);

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            if (c is MonoBehaviour m && activeSelf) m.Wake();
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();

        /// <summary>
        /// Inactive children are included; Unity's default leaves them out.
        /// </summary>
        public T[] GetComponentsInChildren<T>() =>
            components.OfType<T>().Concat(all.Where(g => g.transform.parent == transform)
                .SelectMany(g => g.GetComponentsInChildren<T>())).ToArray();

        public bool CompareTag(string tag) => this.tag == tag;

        /// <summary>Activating wakes the behaviours (Awake once, then OnEnable); deactivating calls OnDisable.</summary>
        public void SetActive(bool value)
        {
            if (value == activeSelf) return;
            activeSelf = value;
            foreach (var m in components.OfType<MonoBehaviour>().ToList())
            {
                if (value) m.Wake();
                else if (m.enabled) m.Send("OnDisable");
            }
        }

        /// <summary>Calls the named method, with value where it takes one, on every script of this object.</summary>
        public void SendMessage(string methodName, object value)
        {
            // A missing receiver is silently skipped; Unity's default logs an error when no script
            // has the method.
            foreach (var m in components.OfType<MonoBehaviour>().ToList()) m.Send(methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();
        public bool CompareTag(string tag) => gameObject.CompareTag(tag);
    }

    public class Transform : Component
    {
        Transform _parent;
        public Vector3 localPosition;
        public Vector3 eulerAngles;

        public Transform parent { get => _parent; set { var p = position; _parent = value; position = p; } }

        public Vector3 position
        {
            // Only the parent's position is added; Unity also applies the parent's rotation and
            // scale.
            get => _parent == null ? localPosition : _parent.position + localPosition;
            set => localPosition = _parent == null ? value : value - _parent.position;
        }

        public void Rotate(Vector3 eulers)
        {
            eulerAngles = new Vector3(Mathf.Repeat(eulerAngles.x + eulers.x, 360), Mathf.Repeat(eulerAngles.y + eulers.y, 360),
                Mathf.Repeat(eulerAngles.z + eulers.z, 360));
        }

        public void Rotate(Vector3 axis, float angle) => Rotate(axis * angle);
    }

    public class Behaviour : Component
    {
        bool _enabled = true;

        /// <summary>On an active object, turning a script on or off calls OnEnable or OnDisable (Awake first if it never ran).</summary>
        public bool enabled
        {
            get => _enabled;
            set
            {
                if (value == _enabled) return;
                _enabled = value;
                if (this is MonoBehaviour m && gameObject.activeSelf)
                {
                    if (!m.awake) m.Wake();
                    else m.Send(value ? "OnEnable" : "OnDisable");
                }
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake, started;

        public void Invoke(string methodName, float time) =>
            Host.invokes.Add(new Host.Pending { target = this, method = methodName, due = Host.now + time });

        public void CancelInvoke(string methodName) =>
            Host.invokes.RemoveAll(i => i.target == this && i.method == methodName);

        internal void Wake()
        {
            if (!awake) { awake = true; Send("Awake"); }
            if (enabled) Send("OnEnable");
        }

        internal object Send(string methodName, object value = null)
        {
            for (var t = GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                var found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(mi => mi.Name == methodName && mi.GetParameters().Length <= 1)
                    .OrderByDescending(mi => mi.GetParameters().Length).FirstOrDefault();
                if (found == null) continue;
                try { return found.Invoke(this, found.GetParameters().Length == 0 ? null : new[] { value }); }
                catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
            }
            return null;
        }
    }

    /// <summary>Runs the scene: Unity has no such call, the engine's loop does this.</summary>
    public static class Host
    {
        internal class Pending { public MonoBehaviour target; public string method; public double due; public IEnumerator routine; }
        internal static readonly List<Pending> invokes = new List<Pending>();
        internal static readonly List<Pending> coroutines = new List<Pending>();
        internal static readonly List<Object> doomed = new List<Object>();
        internal static double now;
        internal static bool running;

        /// <summary>One frame of step seconds: Starts, Updates, coroutines, then the Invokes whose time has come.</summary>
        public static void RunFrame(float step)
        {
            Time.deltaTime = step * Time.timeScale;
            now += Time.deltaTime;
            running = true;
            try { Frame(); }
            finally
            {
                running = false;
                foreach (var obj in doomed.ToList()) Object.Destroy(obj);
                doomed.Clear();
            }
        }

        static void Frame()
        {
            var waiting = coroutines.ToList();
            // Only each object's own activeSelf is checked, so scripts under an inactive parent
            // still run; Unity's activeInHierarchy stops them.
            var live = GameObject.all.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<MonoBehaviour>()
                .Where(m => m.enabled).ToList();
            foreach (var m in live.Where(m => !m.started))
            {
                if (!Runs(m)) continue;
                m.started = true;
                if (m.Send("Start") is IEnumerator routine && routine.MoveNext())
                    coroutines.Add(new Pending { target = m, routine = routine });
            }
            foreach (var m in live.Where(m => m.started && Runs(m))) m.Send("Update");
            // Each yielded value waits exactly one frame, whatever it is; Unity honours
            // WaitForSeconds and its other yield instructions.
            foreach (var c in waiting.Where(c => coroutines.Contains(c) && Runs(c.target)))
                if (!c.routine.MoveNext()) coroutines.Remove(c);
            foreach (var i in invokes.Where(i => i.due <= now).ToList())
                if (invokes.Remove(i)) i.target.Send(i.method);
        }

        static bool Runs(MonoBehaviour m) => m && m.enabled && m.gameObject.activeSelf;
    }
}
