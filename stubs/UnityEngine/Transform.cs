// Stand-in for the Unity engine: Transform and RectTransform. Positions and rotations compose down
// the hierarchy; scale only sizes an object's own collider and does not pass to its children.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        private Vector3 m_LocalPosition;
        private Quaternion m_LocalRotation = Quaternion.identity;
        private Vector3 m_LocalScale = Vector3.one;
        [NonSerialized]
        private Transform m_Parent;
        [NonSerialized]
        internal List<Transform> children = new List<Transform>();

        /// <summary>
        /// parent has no setter in this stub, while Unity's Transform.parent can be assigned;
        /// reparenting here goes only through SetParent.
        /// </summary>
        public Transform parent
        {
            get { return m_Parent; }
        }

        public Vector3 localPosition
        {
            get { return m_LocalPosition; }
            set { m_LocalPosition = value; }
        }

        public Vector3 localScale
        {
            get { return m_LocalScale; }
            set { m_LocalScale = value; }
        }

        public Vector3 position
        {
            get { return m_Parent == null ? m_LocalPosition : m_Parent.position + m_Parent.rotation * m_LocalPosition; }
            set { m_LocalPosition = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * (value - m_Parent.position); }
        }

        public Quaternion rotation
        {
            get { return m_Parent == null ? m_LocalRotation : m_Parent.rotation * m_LocalRotation; }
            set { m_LocalRotation = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
        }

        public Vector3 forward
        {
            get { return rotation * Vector3.forward; }
            set { rotation = Quaternion.LookRotation(value); }
        }

        public Vector3 up
        {
            get { return rotation * Vector3.up; }
        }

        public Vector3 right
        {
            get { return rotation * Vector3.right; }
        }

        public void Rotate(Vector3 axis, float angle)
        {
            rotation = rotation * Quaternion.AngleAxis(angle, axis);
        }

        public void Rotate(Vector3 eulers)
        {
            m_LocalRotation = m_LocalRotation * Quaternion.Euler(eulers);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            Rotate(new Vector3(xAngle, yAngle, zAngle));
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion turn = Quaternion.AngleAxis(angle, axis);
            position = point + turn * (position - point);
            rotation = turn * rotation;
        }

        public void Translate(Vector3 translation)
        {
            position = position + rotation * translation;
        }

        public void SetParent(Transform parent)
        {
            Vector3 worldPosition = position;
            Quaternion worldRotation = rotation;
            m_Parent?.children.Remove(this);
            m_Parent = parent;
            parent?.children.Add(this);
            position = worldPosition;
            rotation = worldRotation;
        }

        internal void MoveTo(Transform replacement)
        {
            replacement.m_LocalPosition = m_LocalPosition;
            replacement.m_LocalRotation = m_LocalRotation;
            replacement.m_LocalScale = m_LocalScale;
            replacement.m_Parent = m_Parent;
            replacement.children = children;
            if (m_Parent != null)
            {
                m_Parent.children[m_Parent.children.IndexOf(this)] = replacement;
            }
            foreach (Transform child in children)
            {
                child.m_Parent = replacement;
            }
        }
    }

    /// <summary>
    /// sizeDelta and anchoredPosition are plain stored values in this stub and move nothing,
    /// whereas in Unity setting anchoredPosition moves the transform.
    /// </summary>
    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; }

        public Vector2 anchoredPosition { get; set; }
    }
}
