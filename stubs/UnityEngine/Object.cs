// Stand-in for the Unity engine's UnityEngine.Object: the base of every object a scene holds.
// Instantiate clones, Destroy removes, and a destroyed object compares equal to null as in Unity.
namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>
        /// Clones a GameObject, or the GameObject of a component, with its components and children;
        /// returns the clone of what was given.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            GameObject clone = source.Clone(position, rotation);
            if (original is GameObject)
                return clone as T;
            return clone.components[source.components.IndexOf((Component)(Object)original)] as T;
        }

        /// <summary>
        /// The components of type T on the active objects of the scene.
        /// </summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            System.Collections.Generic.List<T> found = new System.Collections.Generic.List<T>();
            foreach (GameObject gameObject in EngineLoop.objects)
            {
                if (!gameObject.activeInHierarchy)
                    continue;
                foreach (Component component in gameObject.components)
                {
                    if (component is T match)
                        found.Add(match);
                }
            }
            return found.ToArray();
        }

        public static void Destroy(Object obj)
        {
            if (obj)
                obj.DestroyNow();
        }

        /// <summary>
        /// Destroys obj after t seconds of game time; a later call never postpones an earlier one.
        /// </summary>
        public static void Destroy(Object obj, float t)
        {
            EngineLoop.DestroyLater(obj, t);
        }

        internal virtual void DestroyNow()
        {
            destroyed = true;
        }

        static bool IsNull(Object obj)
        {
            return ReferenceEquals(obj, null) || obj.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            return IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object obj)
        {
            return !IsNull(obj);
        }

        public override bool Equals(object other)
        {
            return base.Equals(other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
