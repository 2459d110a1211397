// Stand-in for the game engine's player loop (not an engine API): the host (play/) starts it with
// its scene list and builder, and runs frames. Each frame: Start, Update, coroutines, LateUpdate,
// then the box physics sends trigger messages; destroyed objects go and a requested scene loads
// at the end of the frame. Script calls are found by reflection; their exceptions are logged.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float step = 0.02f;
        public static List<GameObject> live = new List<GameObject>();
        public static TextWriter output = Console.Out;
        public static bool quit;
        public static double time;
        internal static long frame;
        internal static bool building;
        internal static string pending_scene;
        internal static List<GameObject> destroy_queue = new List<GameObject>();
        internal static List<Collider> colliders = new List<Collider>();
        static List<Coroutine> coroutines = new List<Coroutine>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        static string[] scenes;
        static Action<string> build;

        public static void Log(string message)
        {
            output.WriteLine(time.ToString("f2", CultureInfo.InvariantCulture) + " " + message);
        }

        public static void Start(string[] scene_names, Action<string> builder)
        {
            scenes = scene_names;
            build = builder;
            Load(scenes[0]);
        }

        // Makes a built object a template: not found, not run, until instantiated.
        public static GameObject Prefab(GameObject go)
        {
            live.Remove(go);
            go.template = true;
            foreach (var child in go.t.children) Prefab(child.go);
            return go;
        }

        public static void Run(int frames)
        {
            for (int i = 0; i < frames && !quit; i++) Frame();
        }

        static void Load(string name)
        {
            foreach (var go in live.ToList())
                if (!go.t.root.go.kept) Kill(go);
            Application.loadedLevel = Array.IndexOf(scenes, name);
            Log("scene " + name + " (" + Application.loadedLevel + ")");
            int first = live.Count;
            building = true;
            build(name);
            building = false;
            foreach (var go in live.Skip(first).Where(g => g.t.p == null).ToList()) AwakeTree(go);
        }

        static void Kill(GameObject go)
        {
            if (go.destroyed) return;
            foreach (var child in go.t.children.ToList()) Kill(child.go);
            live.Remove(go);
            if (go.t.p != null) go.t.p.children.Remove(go.t);
            go.destroyed = go.t.destroyed = true;
            foreach (var c in go.components) c.destroyed = true;
        }

        internal static void Awake(Component c)
        {
            if (c.awoken) return;
            c.awoken = true;
            c.Awake_Engine();
            if (c is MonoBehaviour) Call(c, "Awake", null);
        }

        internal static void AwakeTree(GameObject go)
        {
            if (!go.activeInHierarchy) return;
            foreach (var c in go.components.ToList()) Awake(c);
            foreach (var child in go.t.children.ToList()) AwakeTree(child.go);
        }

        internal static GameObject Clone(GameObject original)
        {
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            var copies = new List<GameObject>();
            GameObject root = CopyTree(original, null, map, copies);
            root.name = original.name + "(Clone)";
            root.t.local_position = original.t.position;
            root.t.local_rotation = original.t.rotation;
            foreach (var go in copies)
                foreach (var c in go.components.Append(go.t)) Remap(c, map);
            live.AddRange(copies);
            AwakeTree(root);
            return root;
        }

        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map, List<GameObject> copies)
        {
            var go = new GameObject { name = source.name, tag = source.tag, active_self = source.active_self };
            go.t = (Transform)source.t.Copy();
            go.t.p = parent;
            go.t.children = new List<Transform>();
            if (parent != null) parent.children.Add(go.t);
            map[source] = go;
            map[source.t] = go.t;
            foreach (var c in source.components)
            {
                var copy = (Component)c.Copy();
                copy.awoken = false;
                if (copy is MonoBehaviour mb) mb.started = false;
                if (copy is Rigidbody rb) rb.placed = false;
                map[c] = copy;
                go.components.Add(copy);
            }
            copies.Add(go);
            foreach (var child in source.t.children) CopyTree(child.go, go.t, map, copies);
            return go;
        }

        // Fields that point into the original's hierarchy are pointed into the clone's.
        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            for (var type = c.GetType(); type != typeof(object); type = type.BaseType)
                foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (typeof(Object).IsAssignableFrom(f.FieldType) && f.GetValue(c) is Object value && map.TryGetValue(value, out Object copy))
                        f.SetValue(c, copy);
                }
        }

        // Calls a script method by name on every script of the object; true if one had it.
        internal static bool Send(GameObject go, string method, object argument)
        {
            bool found = false;
            foreach (var c in go.components.ToList())
                if (c is MonoBehaviour) found |= Call(c, method, argument);
            return found;
        }

        static bool Call(Component c, string name, object argument)
        {
            int count = argument == null ? 0 : 1;
            var key = (c.GetType(), name, count);
            if (!methods.TryGetValue(key, out MethodInfo method))
            {
                for (var type = c.GetType(); method == null && type != typeof(MonoBehaviour); type = type.BaseType)
                    method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == count);
                methods[key] = method;
            }
            if (method == null) return false;
            try
            {
                object result = method.Invoke(c, argument == null ? null : new[] { argument });
                if (result is IEnumerator routine) StartCoroutine((MonoBehaviour)c, routine);
            }
            catch (TargetInvocationException e)
            {
                LogError(e.InnerException, c, name);
            }
            return true;
        }

        static void LogError(Exception e, Component c, string method)
        {
            Log("error " + e.GetType().Name + " in " + c.GetType().Name + "." + method + ": " + e.Message);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner, routine = routine };
            if (Step(co)) coroutines.Add(co);
            return co;
        }

        // Runs a coroutine to its next yield; false once it has ended.
        static bool Step(Coroutine co)
        {
            try
            {
                if (!co.routine.MoveNext()) return false;
            }
            catch (Exception e)
            {
                string name = co.routine.GetType().Name;
                LogError(e, co.owner, name.Contains('>') ? name.Substring(1, name.IndexOf('>') - 1) : name);
                return false;
            }
            co.frame = frame;
            // Only WaitForSeconds delays the next step; any other yielded value, a started
            // coroutine included, resumes on the next frame, unlike Unity, which waits for a
            // yielded coroutine to finish.
            co.wake = time + (co.routine.Current is WaitForSeconds wait ? wait.seconds : 0);
            return true;
        }

        static bool Alive(Component c)
        {
            return !c.destroyed && c.go.activeInHierarchy && (!(c is Behaviour b) || b.enabled);
        }

        static List<MonoBehaviour> Scripts()
        {
            return live.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
        }

        static void Frame()
        {
            frame++;
            Time.deltaTime = step * Time.timeScale;
            time += Time.deltaTime;
            Input.down = Input.touch && !Input.held;
            Input.up = !Input.touch && Input.held;
            Input.held = Input.touch;
            colliders = live.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<Collider>()).ToList();

            foreach (var mb in Scripts())
                if (!mb.started && Alive(mb))
                {
                    mb.started = true;
                    Call(mb, "Start", null);
                }
            foreach (var mb in Scripts())
                if (mb.started && Alive(mb)) Call(mb, "Update", null);
            foreach (var co in coroutines.ToList())
            {
                if (co.owner.destroyed || !co.owner.go.activeInHierarchy) coroutines.Remove(co);
                else if (co.frame < frame && time + 1e-6 >= co.wake && !Step(co)) coroutines.Remove(co);
            }
            foreach (var mb in Scripts())
                if (mb.started && Alive(mb)) Call(mb, "LateUpdate", null);
            if (Time.deltaTime > 0) Physics();

            foreach (var go in destroy_queue.ToList()) Kill(go);
            destroy_queue.Clear();
            if (pending_scene != null)
            {
                string name = pending_scene;
                pending_scene = null;
                Load(name);
            }
        }

        static void Physics()
        {
            var active = live.Where(go => go.activeInHierarchy).SelectMany(go => go.components).ToList();
            foreach (var rb in active.OfType<Rigidbody>())
            {
                Vector3 at = rb.transform.position;
                // Velocity is worked out from how far the transform moved since the last pass, so
                // any velocity a script sets is overwritten here, unlike Unity, where the physics
                // simulation keeps and applies it.
                rb.velocity = rb.placed ? (at - rb.last_position) / Time.deltaTime : Vector3.zero;
                rb.last_position = at;
                rb.placed = true;
            }
            var list = active.OfType<Collider>().ToList();
            var now = new HashSet<(Collider, Collider)>();
            // Only overlaps involving a trigger raise messages, with no Rigidbody needed and no
            // OnTriggerExit when the boxes part, unlike Unity, which needs a Rigidbody on one
            // side, sends OnTriggerExit and also reports collisions between solid colliders.
            for (int i = 0; i < list.Count; i++)
            {
                Collider a = list[i];
                if (!a.isTrigger) continue;
                for (int j = 0; j < list.Count; j++)
                {
                    Collider b = list[j];
                    if (i == j || (b.isTrigger && j < i) || a.transform.root == b.transform.root) continue;
                    if (a.destroyed || b.destroyed || !a.Overlaps(a.transform.position, b)) continue;
                    now.Add((a, b));
                    string message = touching.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter";
                    Send(a.go, message, b);
                    Send(b.go, message, a);
                }
            }
            touching = now;
        }
    }
}
