// Stand-in for the Unity engine's GameObject: components, active state, tag, layer and SendMessage,
// with the life cycle calls that Unity makes when an object becomes active or inactive.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; }
        public string tag = "Untagged";
        public int layer;
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            EngineLoop.objects.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value || destroyed)
                return;
            bool wasActive = activeInHierarchy;
            activeSelf = value;
            if (wasActive != activeInHierarchy)
                ActiveInHierarchyChanged(!wasActive);
        }

        void ActiveInHierarchyChanged(bool active)
        {
            foreach (Component component in components.ToArray())
            {
                if (component is MonoBehaviour behaviour)
                {
                    if (active)
                        behaviour.Activate();
                    else
                        behaviour.Deactivate();
                }
            }
            foreach (Transform child in transform.children.ToArray())
            {
                if (child.gameObject.activeSelf)
                    child.gameObject.ActiveInHierarchyChanged(active);
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (activeInHierarchy && component is MonoBehaviour behaviour)
                behaviour.Activate();
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                    return found;
            }
            return default(T);
        }

        /// <summary>
        /// This object's component first, then those of its active children, depth first.
        /// </summary>
        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            if (found != null)
                return found;
            foreach (Transform child in transform.children)
            {
                if (!child.gameObject.activeInHierarchy)
                    continue;
                found = child.gameObject.GetComponentInChildren<T>();
                if (found != null)
                    return found;
            }
            return default(T);
        }

        /// <summary>
        /// Calls the named method, private ones too, on each behaviour of this object: how the host
        /// delivers OnTriggerEnter, OnTriggerStay and OnTriggerExit.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in components.ToArray())
            {
                if (component is MonoBehaviour behaviour)
                    behaviour.Call(methodName, value);
            }
        }

        internal GameObject Clone(Vector3 position, Quaternion rotation)
        {
            GameObject clone = new GameObject(name) { tag = tag, layer = layer, activeSelf = false };
            clone.transform.localPosition = position;
            clone.transform.rotation = rotation;
            foreach (Component component in components)
            {
                if (component != transform)
                    clone.components.Add(component.CloneOnto(clone));
            }
            foreach (Transform child in transform.children)
            {
                GameObject childClone = child.gameObject.Clone(child.localPosition, child.rotation);
                childClone.transform.SetParentLocal(clone.transform);
                childClone.activeSelf = child.gameObject.activeSelf;
            }
            clone.SetActive(activeSelf);
            return clone;
        }

        internal override void DestroyNow()
        {
            if (activeInHierarchy)
            {
                activeSelf = false;
                ActiveInHierarchyChanged(false);
            }
            foreach (Transform child in transform.children.ToArray())
                child.gameObject.DestroyNow();
            transform.parent = null;
            foreach (Component component in components)
                component.destroyed = true;
            destroyed = true;
            EngineLoop.objects.Remove(this);
        }
    }
}
