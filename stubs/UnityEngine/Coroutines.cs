// Stand-in for the Unity engine (UnityEngine): coroutines, yield instructions and Invoke timers.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        internal int kind;          // 0 next frame, 1 scaled time, 2 real time, 3 end of frame, 4 other coroutine
        internal float until;
        internal int frame, tick;
        internal Coroutine waitFor;
        internal Coroutine() { }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>
    /// Unity's WaitForSecondsRealtime derives from CustomYieldInstruction and is itself an
    /// IEnumerator whose keepWaiting property is polled each frame; here it is a plain
    /// YieldInstruction that the scheduler in Advance recognises by type, so it has no keepWaiting
    /// or Reset and is never pushed onto the coroutine's stack.
    /// </summary>
    public class WaitForSecondsRealtime : YieldInstruction
    {
        public float waitTime { get; set; }
        public WaitForSecondsRealtime(float time) { waitTime = time; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    internal static partial class Engine
    {
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static int tick;

        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (mb.destroyed || mb.go == null || !mb.go.IsLive)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { owner = mb };
            co.stack.Push(routine);
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        static void Finish(Coroutine co)
        {
            co.done = true;
            co.stack.Clear();
            coroutines.Remove(co);
        }

        internal static void StopCoroutines(MonoBehaviour mb, Predicate<Coroutine> p)
        {
            foreach (var co in coroutines.ToArray())
                if (co.owner == (object)mb && p(co)) Finish(co);
        }

        static void Advance(Coroutine co)
        {
            while (!co.done)
            {
                var top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogError(e); Finish(co); return; }
                if (co.done) return;
                if (!more)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0) { Finish(co); return; }
                    continue;
                }
                object y = top.Current;
                co.frame = Time.frameCount; co.tick = tick; co.waitFor = null;
                switch (y)
                {
                    case IEnumerator sub: co.stack.Push(sub); continue;
                    case WaitForSeconds w: co.kind = 1; co.until = Time.time + w.seconds; break;
                    case WaitForSecondsRealtime w: co.kind = 2; co.until = Time.realtimeSinceStartup + w.waitTime; break;
                    case WaitForEndOfFrame _: co.kind = 3; break;
                    case Coroutine c when c != co: co.kind = c.done ? 0 : 4; co.waitFor = c; break;
                    default: co.kind = 0; break;
                }
                return;
            }
        }

        static bool Ready(Coroutine co, bool endOfFrame, int phaseTick)
        {
            if (co.tick >= phaseTick) return false;
            switch (co.kind)
            {
                case 0: return !endOfFrame && Time.frameCount > co.frame;
                case 1: return !endOfFrame && Time.frameCount > co.frame && Time.time >= co.until;
                case 2: return !endOfFrame && Time.frameCount > co.frame && Time.realtimeSinceStartup >= co.until;
                case 3: return endOfFrame;
                case 4: return !endOfFrame && co.waitFor.done;
            }
            return false;
        }

        internal static void RunCoroutines(bool endOfFrame)
        {
            int phaseTick = ++tick;
            foreach (var co in coroutines.ToArray())
            {
                if (co.done) continue;
                if (co.owner.destroyed || !co.owner.go.IsLive) { Finish(co); continue; }
                if (Ready(co, endOfFrame, phaseTick)) Advance(co);
            }
        }

        // ---------- Invoke ----------
        internal sealed class InvokeEntry { public MonoBehaviour mb; public string name; public float time, rate; public bool cancelled; }
        internal static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();

        internal static void AddInvoke(MonoBehaviour mb, string name, float delay, float rate)
        {
            if (rate == 0f) { Debug.LogError("Invoke repeat rate must be greater than 0"); return; }
            invokes.Add(new InvokeEntry { mb = mb, name = name, time = Time.time + delay, rate = rate });
        }

        internal static void CancelInvoke(MonoBehaviour mb, string name)
        {
            foreach (var e in invokes) if (e.mb == (object)mb && (name == null || e.name == name)) e.cancelled = true;
            invokes.RemoveAll(e => e.cancelled);
        }

        static void RunInvokes()
        {
            foreach (var e in invokes.ToArray())
            {
                if (e.cancelled) continue;
                if (e.mb.destroyed) { e.cancelled = true; continue; }
                if (e.time > Time.time) continue;
                if (e.rate > 0) e.time += e.rate; else e.cancelled = true;
                if (!e.mb.go.activeInHierarchy) continue;
                var m = FindMethod(e.mb.GetType(), e.name, 0);
                if (m == null) Debug.LogError("Trying to Invoke method: " + e.mb.GetType().Name + "." + e.name + " couldn't be called.");
                else Invoke(e.mb, m, null);
            }
            invokes.RemoveAll(e => e.cancelled);
        }
    }
}
