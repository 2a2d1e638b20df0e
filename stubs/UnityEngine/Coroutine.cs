// Stand-in for Unity's Coroutine: runs to its first yield at once, then from the frame loop.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Coroutine
    {
        internal static readonly List<Coroutine> running = new List<Coroutine>();

        readonly MonoBehaviour owner;
        readonly IEnumerator routine;
        int frame;
        float wakeAt;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
            running.Add(this);
            Step();
        }

        void Step()
        {
            if (!routine.MoveNext())
            {
                running.Remove(this);
                return;
            }
            frame = Time.frameCount;
            // Any other yielded value, a nested Coroutine too, resumes next frame, whereas Unity
            // waits for a yielded coroutine to finish.
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            wakeAt = Time.time + (wait == null ? 0f : wait.seconds);
        }

        internal static void ResumeDue()
        {
            foreach (Coroutine c in running.ToList())
            {
                if (running.Contains(c) && c.frame < Time.frameCount && Time.time >= c.wakeAt - 0.0001f)
                    c.Step();
            }
        }

        internal static void StopAll(MonoBehaviour owner)
        {
            running.RemoveAll(c => c.owner == owner);
        }

        internal static void StopAll(GameObject o)
        {
            running.RemoveAll(c => c.owner.gameObject == o);
        }
    }
}
