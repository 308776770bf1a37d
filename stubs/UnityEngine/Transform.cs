// Stand-in for the Unity engine's Transform: position, rotation and the parent/child tree.
// A child's position is its parent's position plus its localPosition; the parent's rotation is not
// applied to it.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion rotation = Quaternion.identity;
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        internal Transform()
        {
        }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        public Vector3 forward
        {
            get
            {
                double yaw = eulerAngles.y * System.Math.PI / 180, pitch = eulerAngles.x * System.Math.PI / 180;
                return new Vector3((float)(System.Math.Sin(yaw) * System.Math.Cos(pitch)), (float)-System.Math.Sin(pitch), (float)(System.Math.Cos(yaw) * System.Math.Cos(pitch)));
            }
        }

        /// <summary>
        /// Setting the parent keeps the world position.
        /// </summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 worldPosition = position;
                SetParentLocal(value);
                position = worldPosition;
            }
        }

        internal void SetParentLocal(Transform newParent)
        {
            if (!ReferenceEquals(parentTransform, null))
                parentTransform.children.Remove(this);
            parentTransform = newParent;
            if (newParent != null)
                newParent.children.Add(this);
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            // An index out of range throws ArgumentOutOfRangeException from the list here, whereas
            // Unity throws a UnityException.
            return children[index];
        }

        public void LookAt(Transform target)
        {
            LookAt(target.position);
        }

        public void LookAt(Vector3 worldPosition)
        {
            Vector3 direction = worldPosition - position;
            double flat = System.Math.Sqrt(direction.x * direction.x + direction.z * direction.z);
            eulerAngles = new Vector3((float)(-System.Math.Atan2(direction.y, flat) * 180 / System.Math.PI), (float)(System.Math.Atan2(direction.x, direction.z) * 180 / System.Math.PI), 0f);
        }
    }
}
