// Stand-in for Unity's player loop: the build list of scenes that the host fills, the objects of the
// scene that is loaded, the frame (Start, Update, coroutines, trigger contacts between boxes), a
// player's input as the host gives it, and the log.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 0.02f;
        public static readonly List<(string Name, Action Setup)> BuildList = new List<(string, Action)>();
        public static readonly List<string> Log = new List<string>();
        public static Action<string> Printer;
        public static bool HasQuit;
        public static int FrameCount { get; private set; }
        internal static readonly List<GameObject> Objects = new List<GameObject>();
        internal static readonly List<Coroutine> Routines = new List<Coroutine>();
        internal static readonly HashSet<KeyCode> Held = new HashSet<KeyCode>(), Down = new HashSet<KeyCode>();
        internal static Vector3 Pointer;
        static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();
        static int pendingLoad = -1;
        static GameObject pressed;

        public static void Write(string line)
        {
            Log.Add(line);
            Printer?.Invoke(line);
        }

        /// <summary>The load happens at the start of the next frame.</summary>
        public static void Load(int index) => pendingLoad = index;

        /// <summary>The active object of that name, else an inactive one, else null: no placeholder.</summary>
        public static GameObject Named(string name) => Active(name) ?? Objects.Find(o => o.name == name);

        /// <summary>The first object of that name that is active in hierarchy.</summary>
        internal static GameObject Active(string name) => Objects.Find(o => o.name == name && o.activeInHierarchy);

        public static void Frame()
        {
            if (pendingLoad >= 0) LoadNow();
            foreach (var b in Behaviours())
                if (!b.started && Live(b))
                {
                    b.started = true;
                    b.Receive("Start");
                }
            foreach (var b in Behaviours())
                if (Live(b)) b.Receive("Update");
            foreach (var c in Routines.ToArray())
                if (Routines.Contains(c) && c.frame < FrameCount && Time.time + 0.001f >= c.resumeAt) Step(c);
            Contacts();
            FrameCount++;
            Held.Clear();
            Down.Clear();
        }

        internal static void Step(Coroutine c)
        {
            bool more;
            try
            {
                more = c.routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.Log("error: " + e.Message);
                more = false;
            }
            if (!more)
            {
                Routines.Remove(c);
                return;
            }
            c.frame = FrameCount;
            c.resumeAt = c.routine.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
        }

        internal static void Remove(GameObject go)
        {
            foreach (var child in go.transform.children.ToArray()) Remove(child.gameObject);
            go.transform.parent = null;
            Objects.Remove(go);
            Routines.RemoveAll(r => r.owner.gameObject == go);
        }

        static void LoadNow()
        {
            int index = pendingLoad;
            pendingLoad = -1;
            Objects.Clear();
            Routines.Clear();
            touching.Clear();
            pressed = null;
            BuildList[index].Setup();
            Write($"scene {index} {BuildList[index].Name}");
        }

        static List<MonoBehaviour> Behaviours()
        {
            var all = new List<MonoBehaviour>();
            foreach (var o in Objects) all.AddRange(o.GetComponents<MonoBehaviour>());
            return all;
        }

        static bool Live(MonoBehaviour b) =>
            b.enabled && b.gameObject.activeInHierarchy && Objects.Contains(b.gameObject) && Array.IndexOf(b.gameObject.GetComponents<MonoBehaviour>(), b) >= 0;

        /// <summary>On the frame two enabled boxes start to overlap, each object hears of the other.</summary>
        static void Contacts()
        {
            var boxes = new List<BoxCollider>();
            foreach (var o in Objects)
                if (o.activeInHierarchy)
                    foreach (var box in o.GetComponents<BoxCollider>())
                        if (box.enabled) boxes.Add(box);
            var now = new HashSet<(BoxCollider, BoxCollider)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                    if (Overlap(boxes[i].transform, boxes[j].transform)) now.Add((boxes[i], boxes[j]));
            var entered = new List<(BoxCollider, BoxCollider)>(now);
            entered.RemoveAll(touching.Contains);
            touching = now;
            foreach (var (a, b) in entered)
            {
                foreach (var m in a.gameObject.GetComponents<MonoBehaviour>()) m.Receive("OnTriggerEnter", b);
                foreach (var m in b.gameObject.GetComponents<MonoBehaviour>()) m.Receive("OnTriggerEnter", a);
            }
        }

        /// <summary>Each box is 1 x 1 times the absolute local scale, centred on the world position.</summary>
        static bool Overlap(Transform a, Transform b)
        {
            Vector3 p = a.position, q = b.position, s = a.localScale, t = b.localScale;
            return Math.Abs(p.x - q.x) < (Math.Abs(s.x) + Math.Abs(t.x)) / 2 && Math.Abs(p.y - q.y) < (Math.Abs(s.y) + Math.Abs(t.y)) / 2;
        }

        /// <summary>OnMouseDown to the active object of that name, where it has an enabled collider.</summary>
        public static bool Press(string name)
        {
            var go = Active(name);
            if (go == null || !Array.Exists(go.GetComponents<Collider>(), c => c.enabled)) return false;
            pressed = go;
            Tell(go, "OnMouseDown");
            return true;
        }

        /// <summary>OnMouseUp to the object pressed.</summary>
        public static bool Release()
        {
            var go = pressed;
            pressed = null;
            if (go != null) Tell(go, "OnMouseUp");
            return go != null;
        }

        /// <summary>Press, the pointer moves onto the target's world position, OnMouseDrag, a frame, release.</summary>
        public static bool Drag(string name, string target)
        {
            var onto = Active(target);
            if (onto == null || !Press(name)) return false;
            Pointer = onto.transform.position;
            Tell(pressed, "OnMouseDrag");
            Frame();
            return Release();
        }

        /// <summary>Held and down for the next frame.</summary>
        public static void Key(KeyCode key)
        {
            Held.Add(key);
            Down.Add(key);
        }

        public static void Wait(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / FrameTime); i++) Frame();
        }

        static void Tell(GameObject go, string message)
        {
            foreach (var b in go.GetComponents<MonoBehaviour>())
                if (b.enabled) b.Receive(message);
        }
    }
}
