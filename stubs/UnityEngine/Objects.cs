// Stand-in for the Unity engine's objects: Object, GameObject, Component, Transform and MonoBehaviour,
// with only the members that the game's scripts call. Engine.cs runs their lifecycle.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        // Unity's `if (obj)` test.
        public static implicit operator bool(Object obj) => !ReferenceEquals(obj, null);
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        bool active = true;

        public string tag = "Untagged";

        public Transform transform { get; }

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public bool activeSelf => active;

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            active = value;
            Engine.Wake();
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                Engine.behaviours.Add(behaviour);
                Engine.Wake();
            }
            return component;
        }

        // Calls the method on every MonoBehaviour of this object, public or not.
        public void SendMessage(string methodName, object value = null)
        {
            object[] args = value == null ? new object[0] : new[] { value };
            bool received = false;
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
            {
                received |= Engine.Send(behaviour, methodName, args);
            }
            if (!received)
            {
                Debug.Log("SendMessage " + methodName + " has no receiver!");
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public string tag { get => gameObject.tag; set => gameObject.tag = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T[] GetComponents<T>() => gameObject.GetComponents<T>();
    }

    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();

        public Vector3 position;

        public Transform parent { get; private set; }

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        /// <summary>
        /// Only relinks the child lists; Unity's SetParent by default also changes the local
        /// position to keep the world position, while this stub leaves position as it is.
        /// </summary>
        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time) => Engine.Schedule(this, methodName, time, 0f);

        public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.Schedule(this, methodName, time, repeatRate);

        public void CancelInvoke() => Engine.invokes.RemoveAll(invoke => ReferenceEquals(invoke.owner, this));

        public void StartCoroutine(IEnumerator routine) => Engine.Resume(new Engine.Routine { owner = this, steps = routine });
    }
}
