// Stand-in for Unity: the frame loop, SendMessage and coroutines. Engine itself is the stand-in's own
// addition: a host or a test calls Engine.Frame to run one frame and Engine.Reset to start anew.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static List<GameObject> scene = new List<GameObject>();
        internal static List<Object> toDestroy = new List<Object>();
        static List<Coroutine> routines = new List<Coroutine>();
        static int frameCount;
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        // What Debug wrote, in order, for a host or a test to read.
        public static readonly List<string> Logged = new List<string>();

        public static void Reset()
        {
            EmptyScene();
            Logged.Clear();
            PlayerPrefs.DeleteAll();
            Time.time = 0;
            Time.deltaTime = 0;
            Input.Reset();
        }

        internal static void EmptyScene()
        {
            foreach (GameObject go in scene.ToList()) Kill(go);
            toDestroy.Clear();
            routines.Clear();
        }

        public static void Frame(float deltaTime)
        {
            frameCount++;
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            Input.NextFrame();
            List<MonoBehaviour> behaviours = Behaviours();
            foreach (MonoBehaviour b in behaviours.Where(b => !b.started && b.enabled))
            {
                b.started = true;
                Call(b, "Start", false, null);
            }
            foreach (MonoBehaviour b in behaviours.Where(b => b.started && b.enabled && b.gameObject))
                Call(b, "Update", false, null);
            if (Input.GetMouseButton(0))
            {
                Vector3 p = Camera.main.ScreenPointToRay(Input.mousePosition).origin;
                // Every enabled behaviour whose collider holds the pointer gets OnMouseDrag each
                // frame the left button is held, wherever the press began, and overlapping
                // colliders all get it. Unity sends OnMouseDrag only to the collider that was
                // clicked, and keeps sending it while the button stays down, even after the
                // pointer leaves that collider.
                foreach (MonoBehaviour b in behaviours.Where(b => b.enabled && b.gameObject && b.collider && b.collider.Holds(p)))
                    Call(b, "OnMouseDrag", false, null);
            }
            foreach (Coroutine c in routines.ToList())
                if (!c.done && (c.awaited == null || c.awaited.done) && frameCount > c.frame && Time.time >= c.resumeAt) Step(c);
            routines.RemoveAll(c => c.done);
            EndOfFrame();
        }

        static List<MonoBehaviour> Behaviours()
        {
            return scene.SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
        }

        static void EndOfFrame()
        {
            List<Object> dead = toDestroy.ToList();
            toDestroy.Clear();
            foreach (Object o in dead)
            {
                if (o is Component c) { c.gameObject.components.Remove(c); c.destroyed = true; }
                else Kill((GameObject)o);
            }
        }

        static void Kill(GameObject go)
        {
            if (go.destroyed) return;
            foreach (GameObject child in scene.Where(g => g.transform.parent == go.transform).ToList()) Kill(child);
            scene.Remove(go);
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
        }

        internal static void Send(GameObject go, string methodName, bool hasValue, object value)
        {
            bool received = false;
            foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
            {
                MethodInfo[] found = b.GetType().GetMethods(Members).Where(m => m.Name == methodName).ToArray();
                if (found.Length == 0) continue;
                received = true;
                MethodInfo method = found.FirstOrDefault(m => m.GetParameters().Length == (hasValue ? 1 : 0))
                    ?? found.FirstOrDefault(m => hasValue && m.GetParameters().Length == 0);
                if (method == null)
                    Debug.LogError("Failed to call function " + methodName + " of class " + b.GetType().Name + ": wrong number of parameters");
                else
                    Call(b, method, hasValue, value);
            }
            if (!received)
                Debug.LogError("SendMessage " + methodName + " has no receiver! (" + go.name + (hasValue ? ", " + value : "") + ")");
        }

        static void Call(MonoBehaviour b, string methodName, bool hasValue, object value)
        {
            MethodInfo m = b.GetType().GetMethod(methodName, Members, null, Type.EmptyTypes, null);
            if (m != null) Call(b, m, hasValue, value);
        }

        static void Call(MonoBehaviour b, MethodInfo m, bool hasValue, object value)
        {
            object[] args = m.GetParameters().Length == 1 ? new[] { value } : null;
            Guard(() =>
            {
                object result = m.Invoke(b, BindingFlags.Default, Type.DefaultBinder, args, null);
                if (result is IEnumerator routine) Start(b, routine);
            });
        }

        // An exception in a script is logged and the game goes on, as in Unity.
        internal static void Guard(Action action)
        {
            try { action(); }
            catch (TargetInvocationException e) { Debug.LogError(e.InnerException); }
            catch (Exception e) { Debug.LogError(e); }
        }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = owner };
            c.stack.Push(routine);
            routines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            c.awaited = null;
            while (true)
            {
                if (c.owner.destroyed || c.stack.Count == 0) { c.done = true; return; }
                IEnumerator top = c.stack.Peek();
                bool more = false;
                Guard(() => more = top.MoveNext());
                if (!more) { c.stack.Pop(); continue; }
                object current = top.Current;
                if (current is IEnumerator inner) { c.stack.Push(inner); continue; }
                c.frame = frameCount;
                c.resumeAt = current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
                if (current is Coroutine other) c.awaited = other;
                return;
            }
        }
    }
}
