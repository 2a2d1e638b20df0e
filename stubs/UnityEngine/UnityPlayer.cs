// Not Unity's: the part that the Unity player plays. It runs the frame loop, begins touches,
// makes prefab assets and empties the scene.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class UnityPlayer
    {
        public const float FrameTime = 1f / 60f;

        public static void Run(float seconds)
        {
            for (int i = (int)System.Math.Round(seconds / FrameTime); i > 0; i--)
                Frame();
        }

        public static void Frame()
        {
            Time.frameCount++;
            Time.deltaTime = FrameTime;
            Time.time = Time.frameCount * FrameTime;
            foreach (MonoBehaviour m in Scripts().Where(m => !m.started))
            {
                m.started = true;
                m.Send("Start");
            }
            foreach (MonoBehaviour m in Scripts().Where(m => m.started))
                m.Send("FixedUpdate");
            foreach (Rigidbody2D body in Object.FindObjectsOfType<Rigidbody2D>().Where(b => b.simulated))
                body.Step(FrameTime);
            foreach (MonoBehaviour m in Scripts().Where(m => m.started))
                m.Send("Update");
            Coroutine.ResumeDue();
            foreach (KeyValuePair<Object, float> due in Object.dueDestroys.Where(d => d.Value <= Time.time + 0.0001f).ToList())
            {
                Object.dueDestroys.Remove(due);
                if (due.Key)
                    due.Key.DestroyNow();
            }
            Input.touching = false;
        }

        // Scripts on active scene objects, taken once for each step of the frame.
        static List<MonoBehaviour> Scripts()
        {
            return Object.FindObjectsOfType<MonoBehaviour>().ToList();
        }

        // A touch begins; the next frame sees it.
        public static void Touch()
        {
            Input.touching = true;
        }

        // A prefab asset: kept out of the scene, it gets no messages; its copies join the scene.
        public static GameObject Prefab(string name)
        {
            return new GameObject(name, true);
        }

        public static void Clear()
        {
            foreach (Object o in Object.loaded.ToList())
                o.DestroyNow();
            Object.dueDestroys.Clear();
            Coroutine.running.Clear();
            Input.touching = false;
        }
    }
}
