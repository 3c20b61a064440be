/*
 * Stand-in for Unity's Transform (not Unity's code): a parent, ordered children, a local position,
 * scale and rotation. A child's world position is its parent's plus its own local one; rotation
 * and scale do not move positions.
 */
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentValue;

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;
        public Quaternion localRotation { get; set; } = Quaternion.identity;

        public Transform parent
        {
            get => parentValue;
            set => SetParent(value);
        }

        public Transform root => parentValue == null ? this : parentValue.root;
        public int childCount => children.Count;

        public Vector3 position
        {
            get => parentValue == null ? localPosition : parentValue.position + localPosition;
            set => localPosition = parentValue == null ? value : value - parentValue.position;
        }

        /// <summary>
        /// The world rotation here is just the local one and ignores every parent, unlike Unity,
        /// where rotation combines the parents' rotations.
        /// </summary>
        public Quaternion rotation
        {
            get => localRotation;
            set => localRotation = value;
        }

        public Vector3 eulerAngles
        {
            get => localRotation.eulerAngles;
            set => localRotation = Quaternion.Euler(value);
        }

        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform newParent) => SetParent(newParent, true);

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 world = position;
            bool wasActive = gameObject.activeInHierarchy;
            parentValue?.children.Remove(this);
            parentValue = newParent;
            newParent?.children.Add(this);
            if (worldPositionStays) position = world;
            if (gameObject.inWorld && wasActive != gameObject.activeInHierarchy)
                UnityStub.World.ActivationChanged(gameObject, !wasActive);
        }

        /// <summary>
        /// This adds Euler angles. Unity's Rotate multiplies the current rotation by the new one,
        /// so the two differ when more than one axis turns.
        /// </summary>
        public void Rotate(float xAngle, float yAngle, float zAngle) =>
            localRotation = Quaternion.Euler(localRotation.eulerAngles + new Vector3(xAngle, yAngle, zAngle));

        internal IEnumerable<GameObject> SelfAndDescendants()
        {
            yield return gameObject;
            foreach (Transform child in children.ToArray())
                foreach (GameObject go in child.SelfAndDescendants())
                    yield return go;
        }

        internal void CopyFrom(Transform other)
        {
            localPosition = other.localPosition;
            localScale = other.localScale;
            localRotation = other.localRotation;
        }
    }
}
