// Stand-in for the Unity engine: UnityEngine.Object, the base of every engine object, with Unity's
// null semantics for destroyed objects, and the SerializeField attribute.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    public class Object
    {
        private string m_Name = "";
        internal bool destroyed;

        /// <summary>
        /// Reading or setting name on a destroyed object still works in this stub, where Unity
        /// throws a MissingReferenceException.
        /// </summary>
        public virtual string name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public static implicit operator bool(Object exists)
        {
            return !ReferenceEquals(exists, null) && !exists.destroyed;
        }

        public static bool operator ==(Object x, Object y)
        {
            bool xAlive = x;
            bool yAlive = y;
            if (!xAlive || !yAlive)
            {
                return xAlive == yAlive;
            }
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public override bool Equals(object other)
        {
            if (other is Object otherObject)
            {
                return this == otherObject;
            }
            return other == null && !this;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static void Destroy(Object obj, float t = 0f)
        {
            Host.ScheduleDestroy(obj, t);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject gameObject = target as GameObject ?? (target as Component)?.gameObject;
            Transform root = gameObject.transform;
            while (root.parent != null)
            {
                root = root.parent;
            }
            root.gameObject.keep = true;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return Host.Clone(original, null, null);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return Host.Clone(original, position, rotation);
        }
    }
}
