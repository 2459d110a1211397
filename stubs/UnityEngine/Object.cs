// Stand-in for the game engine's object model (UnityEngine): objects, game objects, components,
// behaviours and scripts. Written from how src/ calls it; the frame loop lives in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        string object_name;
        internal bool destroyed;

        public virtual string name { get { return object_name; } set { object_name = value; } }

        // A destroyed object compares equal to null, as scripts rely on in their null checks.
        public static bool operator ==(Object a, Object b)
        {
            bool a_null = a is null || a.destroyed, b_null = b is null || b.destroyed;
            if (a_null || b_null) return a_null && b_null;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        internal Object Copy() { return (Object)MemberwiseClone(); }

        public static GameObject Instantiate(GameObject original) { return Engine.Clone(original); }

        public static void Destroy(Object obj)
        {
            // Only a game object not yet destroyed is queued; a component passed here is ignored,
            // unlike Unity, which removes that component from its object.
            if (obj is GameObject go && go != null) Engine.destroy_queue.Add(go);
        }

        public static void DontDestroyOnLoad(Object obj)
        {
            // A component passed here is ignored, unlike Unity, where a component keeps its game
            // object's whole hierarchy across scene loads.
            if (obj is GameObject go) go.transform.root.gameObject.kept = true;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal Transform t;
        internal List<Component> components = new List<Component>();
        internal bool active_self = true;
        internal bool kept;
        internal bool template;

        internal GameObject() { }

        // The host gives UI objects a RectTransform: new GameObject(name, typeof(RectTransform)).
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            t = Array.IndexOf(components, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform();
            t.go = this;
            Engine.live.Add(this);
        }

        public Transform transform { get { return t; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active_self; } }

        public bool activeInHierarchy
        {
            get { return !destroyed && active_self && (t.p == null || t.p.go.activeInHierarchy); }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T();
            c.go = this;
            components.Add(c);
            if (!template && !Engine.building && activeInHierarchy) Engine.Awake(c);
            return c;
        }

        public T GetComponent<T>() where T : class
        {
            if (t is T found) return found;
            foreach (var c in components)
                if (c is T match) return match;
            return null;
        }

        public void SetActive(bool value)
        {
            active_self = value;
            if (value && !template && !Engine.building) Engine.AwakeTree(this);
        }

        public void SendMessage(string method, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            if (!Engine.Send(this, method, null) && options == SendMessageOptions.RequireReceiver)
                Engine.Log("SendMessage " + method + " has no receiver on " + name);
        }

        // Only active objects of the running scenes are found; prefabs are not.
        public static GameObject Find(string name)
        {
            // Names are matched whole, so a path containing '/' finds only an object with that
            // exact name, unlike Unity, which walks the hierarchy along such a path.
            foreach (var go in Engine.live)
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }
    }

    public class Component : Object
    {
        internal GameObject go;
        internal bool awoken;

        public override string name { get { return go.name; } set { go.name = value; } }

        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.t; } }
        public string tag { get { return go.tag; } }
        public T GetComponent<T>() where T : class { return go.GetComponent<T>(); }

        public void SendMessage(string method, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            go.SendMessage(method, options);
        }

        internal virtual void Awake_Engine() { }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }

        public static void print(object message) { Engine.Log(message == null ? "Null" : message.ToString()); }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double wake;
        internal long frame;
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    [AttributeUsage(AttributeTargets.Class)]
    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menu_name) { }
    }
}
