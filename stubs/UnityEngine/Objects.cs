// Stand-in for the Unity engine (assembly UnityEngine): objects, components, transforms and coroutines,
// with the members this project calls, each doing the plain real thing.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        private string _name = string.Empty;

        public virtual string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Copies a GameObject with its whole tree into the scene; the copy's root is named "name(Clone)".
        /// </summary>
        public static Object Instantiate(Object original)
        {
            // Only a GameObject can be copied here, so passing a component fails the cast. Unity
            // instead clones the component's whole GameObject and returns the matching component.
            GameObject copy = ((GameObject)original).Copy();
            copy.name = original.name + "(Clone)";
            copy.Enter();
            return copy;
        }

        public static void DestroyImmediate(Object obj)
        {
            GameObject go = obj as GameObject;
            if (go != null)
            {
                go.transform.parent = null;
                go.Leave();
            }
            else
            {
                Component component = (Component)obj;
                component.gameObject.components.Remove(component);
            }
        }

        /// <summary>
        /// Does nothing in this stub. Unity keeps the object alive across scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene;
        private readonly Transform _transform;

        public int layer;
        public bool activeSelf = true;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            _transform = new Transform();
            _transform.gameObject = this;
            components.Add(_transform);
            if (inScene)
            {
                Enter();
            }
        }

        public Transform transform
        {
            get { return _transform; }
        }

        public bool active
        {
            get { return activeSelf; }
            set { activeSelf = value; }
        }

        public void SetActive(bool value)
        {
            // Only sets the flag in this stub. Unity also calls OnEnable or OnDisable, and stops
            // the object's coroutines when it is deactivated.
            activeSelf = value;
        }

        public Component AddComponent(Type componentType)
        {
            Component component = (Component)Activator.CreateInstance(componentType, true);
            component.gameObject = this;
            components.Add(component);
            if (inScene)
            {
                Host.Invoke(component, "Awake");
            }
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            foreach (Component component in components)
            {
                if (type.IsInstanceOfType(component))
                {
                    return component;
                }
            }
            return null;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        internal GameObject Copy()
        {
            GameObject copy = new GameObject(name, false);
            copy.layer = layer;
            copy.activeSelf = activeSelf;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localRotation = transform.localRotation;
            copy.transform.localScale = transform.localScale;
            foreach (Component component in components)
            {
                if (component != _transform)
                {
                    Component clone = component.Clone();
                    clone.gameObject = copy;
                    copy.components.Add(clone);
                }
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.Copy().transform.parent = copy.transform;
            }
            return copy;
        }

        /// <summary>
        /// Puts the tree into the scene, then wakes its components.
        /// </summary>
        internal void Enter()
        {
            List<GameObject> tree = new List<GameObject>();
            Collect(tree);
            foreach (GameObject go in tree)
            {
                go.inScene = true;
                Host.objects.Add(go);
            }
            foreach (GameObject go in tree)
            {
                foreach (Component component in go.components.ToArray())
                {
                    Host.Invoke(component, "Awake");
                }
            }
        }

        internal void Leave()
        {
            List<GameObject> tree = new List<GameObject>();
            Collect(tree);
            foreach (GameObject go in tree)
            {
                go.inScene = false;
                Host.objects.Remove(go);
            }
        }

        private void Collect(List<GameObject> tree)
        {
            tree.Add(this);
            foreach (Transform child in transform.children)
            {
                child.gameObject.Collect(tree);
            }
        }
    }

    public class Component : Object
    {
        internal bool started;

        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        internal Component Clone()
        {
            // A shallow copy: fields that point at objects inside the copied tree still point at
            // the originals. Unity's Instantiate redirects such references to the copies.
            return (Component)MemberwiseClone();
        }
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// Runs the routine at once up to its first yield, then one step a frame.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(routine);
            if (coroutine.Step())
            {
                Host.coroutines.Add(coroutine);
            }
            return coroutine;
        }
    }

    public class Coroutine
    {
        private readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();

        internal Coroutine(IEnumerator routine)
        {
            stack.Push(routine);
        }

        /// <summary>
        /// Steps to the next yield; a yielded IEnumerator runs nested, anything else waits one frame.
        /// Returns false once the routine has finished.
        /// </summary>
        internal bool Step()
        {
            try
            {
                while (stack.Count > 0)
                {
                    IEnumerator top = stack.Peek();
                    if (!top.MoveNext())
                    {
                        stack.Pop();
                        continue;
                    }
                    IEnumerator nested = top.Current as IEnumerator;
                    if (nested == null)
                    {
                        // Any yield that is not an IEnumerator, including a wait such as
                        // WaitForSeconds, resumes on the next step here. Unity waits out the given
                        // time instead.
                        return true;
                    }
                    stack.Push(nested);
                }
            }
            catch (Exception e)
            {
                Debug.LogError(e);
            }
            return false;
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform _parent;

        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get { return _parent; }
            set
            {
                if (_parent != null)
                {
                    _parent.children.Remove(this);
                }
                // Reparenting leaves localPosition, localRotation and localScale unchanged.
                // Unity's parent setter keeps the world placement and recomputes the local values.
                _parent = value;
                if (value != null)
                {
                    value.children.Add(this);
                }
            }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>
        /// Finds a descendant by a path of child names such as "a/b".
        /// </summary>
        public Transform Find(string name)
        {
            Transform current = this;
            foreach (string part in name.Split('/'))
            {
                Transform next = null;
                foreach (Transform child in current.children)
                {
                    if (child.gameObject.name == part)
                    {
                        next = child;
                        break;
                    }
                }
                if (next == null)
                {
                    return null;
                }
                current = next;
            }
            return current;
        }

        public Transform FindChild(string name)
        {
            return Find(name);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 one
        {
            get { return new Vector3(1f, 1f, 1f); }
        }
    }

    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public static Quaternion identity
        {
            get
            {
                Quaternion q = new Quaternion();
                q.w = 1f;
                return q;
            }
        }
    }

    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }
}
