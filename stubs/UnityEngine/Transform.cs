// Stand-in for Unity's Transform: world position and rotation, parent and sibling order.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        /// <summary>
        /// Each object holds its own world position, so moving a parent leaves its children where
        /// they are, unlike Unity, where children follow.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        internal readonly List<Transform> children = new List<Transform>();
        private Transform parentTransform;

        public Vector3 forward
        {
            get { return rotation * Vector3.forward; }
        }

        public Transform parent
        {
            get { return parentTransform; }
            set { SetParent(value); }
        }

        public void SetParent(Transform newParent)
        {
            bool was = gameObject.activeInHierarchy;
            Siblings().Remove(this);
            parentTransform = newParent;
            Siblings().Add(this);
            if (was != gameObject.activeInHierarchy)
            {
                Host.Activate(gameObject, !was);
            }
        }

        // Rotates about the object's own axes, by degrees.
        public void Rotate(Vector3 eulers)
        {
            rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
        }

        // Moves along the object's own axes.
        public void Translate(float x, float y, float z)
        {
            position = position + rotation * new Vector3(x, y, z);
        }

        public int GetSiblingIndex()
        {
            return Siblings().IndexOf(this);
        }

        public void SetSiblingIndex(int index)
        {
            List<Transform> siblings = Siblings();
            siblings.Remove(this);
            siblings.Insert(System.Math.Max(0, System.Math.Min(index, siblings.Count)), this);
        }

        internal List<Transform> Siblings()
        {
            return parentTransform != null ? parentTransform.children : Host.roots;
        }
    }
}
