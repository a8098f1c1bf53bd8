// Stand-in for the Unity engine (a host program, not rebuilt): Transform and RectTransform, an
// object's place in the hierarchy and its position. Positions add up along the parents; rotation
// and scale do not enter into them.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        private Transform parentTransform;

        private List<Transform> children = new List<Transform>();

        public Vector3 localPosition;

        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        public Transform parent
        {
            get { return this.parentTransform; }
        }

        public Vector3 position
        {
            get { return this.parentTransform == null ? this.localPosition : this.parentTransform.position + this.localPosition; }
            set { this.localPosition = this.parentTransform == null ? value : value - this.parentTransform.position; }
        }

        public int childCount
        {
            get { return this.children.Count; }
        }

        public Transform GetChild(int index)
        {
            return this.children[index];
        }

        // Finds a direct child by name, active or not.
        public Transform Find(string name)
        {
            foreach (Transform child in this.children)
            {
                if (child.name == name)
                {
                    return child;
                }
            }
            return null;
        }

        // Keeps the world position, as Unity does.
        public void SetParent(Transform parent)
        {
            Vector3 world = this.position;
            if (this.parentTransform != null)
            {
                this.parentTransform.children.Remove(this);
            }
            else
            {
                Engine.roots.Remove(this.gameObject);
            }
            this.parentTransform = parent;
            if (parent != null)
            {
                parent.children.Add(this);
            }
            else if (!this.gameObject.destroyed)
            {
                Engine.roots.Add(this.gameObject);
            }
            this.position = world;
        }

        public Vector3 InverseTransformPoint(Vector3 point)
        {
            return point - this.position;
        }

        public IEnumerator GetEnumerator()
        {
            return this.children.ToArray().GetEnumerator();
        }
    }

    public class RectTransform : Transform
    {
    }
}
