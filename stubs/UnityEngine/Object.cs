// Stand-in for the Unity engine (not Unity itself): its object model, Object, GameObject,
// Component, Behaviour, MonoBehaviour and Transform, with only the members the game calls.
// Awake runs when a component is added to an active object (or when its object first becomes
// active), Start on the next frame that EngineLoop runs, OnDestroy on Destroy. SendMessage
// reaches private methods with zero or one argument, as Unity's does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        // Unity's "if (obj)": false for null and for a destroyed object
        public static implicit operator bool(Object obj)
        {
            return obj != null && !obj.destroyed;
        }

        /// <summary>
        /// Unlike Unity, which holds a destroy without delay back until the current frame's update
        /// loop ends, a zero delay here destroys the object and its children during this call,
        /// OnDestroy included; only a delay above zero waits for a later frame.
        /// </summary>
        public static void Destroy(Object obj, float t = 0)
        {
            if (t > 0)
            {
                EngineLoop.DestroyLater(obj, t);
                return;
            }
            GameObject go = obj as GameObject;
            if (go != null)
            {
                go.DestroyTree();
                go.transform.parent = null; // 已销毁的物体离开场景
            }
            else if (obj is Component)
            {
                Component c = (Component)obj;
                c.gameObject.components.Remove(c);
                c.Gone();
            }
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (Transform root in EngineLoop.roots.ToArray())
            {
                T found = root.gameObject.FindInTree<T>();
                if (found != null) return found;
            }
            return null;
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        private bool active = true;
        private readonly Transform trans;

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            trans = new Transform();
            trans.gameObject = this;
            components.Add(trans);
            EngineLoop.roots.Add(trans);
        }

        public Transform transform { get { return trans; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get { return active && !destroyed && (trans.parent == null || trans.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Unlike Unity, deactivating here stops none of the object's coroutines and calls no
        /// OnEnable or OnDisable; activating only runs Awake for scripts not yet awoken.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
            if (activeInHierarchy) WakeTree();
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null && activeInHierarchy) mb.Wake();
            return c;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components)
            {
                if (c is T) return c as T;
            }
            return null;
        }

        /// <summary>
        /// A name finds the first active object of that name, a path "a/b" walks from a root.
        /// </summary>
        public static GameObject Find(string name)
        {
            string[] path = name.Split(new[] { '/' }, 2);
            foreach (Transform root in EngineLoop.roots)
            {
                if (!root.gameObject.activeInHierarchy) continue;
                Transform found = path.Length > 1
                    ? (root.name == path[0] ? root.Find(path[1]) : null)
                    : root.FindByName(name);
                if (found != null && found.gameObject.activeInHierarchy) return found.gameObject;
            }
            return null;
        }

        public void SendMessage(string methodName, object value = null,
            SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            if (activeInHierarchy)
            {
                foreach (Component c in components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null && mb.CallMethod(methodName, value)) received = true;
                }
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        internal T FindInTree<T>() where T : Object
        {
            if (!activeInHierarchy) return null;
            T own = GetComponent<T>();
            if (own != null) return own;
            foreach (Transform child in trans.children.ToArray())
            {
                T found = child.gameObject.FindInTree<T>();
                if (found != null) return found;
            }
            return null;
        }

        private void WakeTree()
        {
            foreach (Component c in components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && !mb.awoken) mb.Wake();
            }
            foreach (Transform child in trans.children.ToArray())
            {
                if (child.gameObject.activeSelf) child.gameObject.WakeTree();
            }
        }

        internal void DestroyTree()
        {
            destroyed = true;
            foreach (Transform child in trans.children.ToArray()) child.gameObject.DestroyTree();
            foreach (Component c in components.ToArray()) c.Gone();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }

        internal virtual void Gone()
        {
            destroyed = true;
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field in this stub: setting it calls no OnEnable or OnDisable, as Unity does.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;

        internal void Wake()
        {
            awoken = true;
            CallMethod("Awake", null);
            EngineLoop.toStart.Add(this);
        }

        internal override void Gone()
        {
            if (destroyed) return;
            destroyed = true;
            EngineLoop.toStart.Remove(this);
            if (awoken) CallMethod("OnDestroy", null);
            EngineLoop.coroutines.RemoveAll(c => c.owner == this);
        }

        /// <summary>
        /// Calls a method of this script by name, private ones too; one argument where the method
        /// takes one. An exception is logged and the frame goes on, as in Unity.
        /// </summary>
        internal bool CallMethod(string methodName, object value)
        {
            foreach (MethodInfo m in GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                ParameterInfo[] ps = m.GetParameters();
                int count = ps.Length;
                if (m.Name != methodName || count > 1 || (count == 1 && !ps[0].ParameterType.IsInstanceOfType(value))) continue;
                try
                {
                    m.Invoke(this, count == 1 ? new[] { value } : null);
                }
                catch (TargetInvocationException e)
                {
                    Debug.LogError(e.InnerException);
                }
                return true;
            }
            return false;
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine(this, routine);
            EngineLoop.coroutines.Add(c);
            c.Step();
            return c;
        }

        /// <summary>
        /// Stops the pending coroutines of this script that the iterator method of that name made.
        /// </summary>
        public void StopCoroutine(string methodName)
        {
            EngineLoop.coroutines.RemoveAll(c => c.owner == this && c.methodName == methodName);
        }
    }

    public class Transform : Component, IEnumerable
    {
        public Vector3 localPosition;
        internal readonly List<Transform> children = new List<Transform>();
        private Transform parentTransform;

        public Transform parent
        {
            get { return parentTransform; }
            // Unity by default keeps the world position when the parent changes; this setter
            // leaves localPosition as it was.
            set
            {
                if (parentTransform != null) parentTransform.children.Remove(this);
                else EngineLoop.roots.Remove(this);
                parentTransform = value;
                if (value != null) value.children.Add(this);
                else if (!gameObject.destroyed) EngineLoop.roots.Add(this);
            }
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToArray().GetEnumerator();
        }

        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                t = t.children.Find(c => c.name == part);
                if (t == null) return null;
            }
            return t;
        }

        internal Transform FindByName(string name)
        {
            if (this.name == name && gameObject.activeInHierarchy) return this;
            foreach (Transform child in children)
            {
                Transform found = child.FindByName(name);
                if (found != null) return found;
            }
            return null;
        }
    }
}
