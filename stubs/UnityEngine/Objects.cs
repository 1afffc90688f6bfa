// A plain stand-in for the engine (UnityEngine), not the engine itself: scene objects, their
// components and the behaviours' life cycle, run by Host.RunFrame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        // An object destroyed with its scene compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aIsNull = (object)a == null || a.destroyed;
            bool bIsNull = (object)b == null || b.destroyed;
            return aIsNull || bIsNull ? aIsNull && bIsNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        /// <summary>
        /// Equals here is reference identity alone, so a destroyed object is not Equal to null; in
        /// Unity, Equals compares the way == does.
        /// </summary>
        public override bool Equals(object other) { return ReferenceEquals(this, other); }
        public override int GetHashCode() { return base.GetHashCode(); }

        // Copies a scene object: name + "(Clone)", tag, active state, transform and each component,
        // then wakes the copies.
        public static Object Instantiate(Object original)
        {
            // Only a GameObject can be copied here, and its children are left out; Unity also
            // accepts a component, returning the clone's matching component, and copies the whole
            // hierarchy.
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject();
            copy.name = source.name + "(Clone)";
            copy.tag = source.tag;
            copy.activeSelf = source.activeSelf;
            copy.transform.position = source.transform.position;
            copy.transform.rotation = source.transform.rotation;
            copy.transform.localScale = source.transform.localScale;
            foreach (Component component in source.components)
            {
                if (!(component is Transform))
                {
                    copy.components.Add(component.CopyTo(copy));
                }
            }
            copy.WakeComponents();
            return copy;
        }

        // The first component of that type, or of a subclass, on an active object.
        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject gameObject in Host.Objects)
            {
                if (gameObject.activeSelf)
                {
                    Component found = gameObject.GetComponent(type);
                    if (found != null)
                        return found;
                }
            }
            return null;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public bool activeSelf { get; internal set; }

        /// <summary>
        /// Any string is taken as a tag here; Unity throws for a tag that is not defined in the
        /// project.
        /// </summary>
        public string tag = "Untagged";
        public Transform transform { get; private set; }

        public GameObject()
        {
            name = "New Game Object";
            activeSelf = true;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Host.Objects.Add(this);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (GetComponent(required.type) == null)
                    AddComponent(required.type);
            }
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            WakeComponents();
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        internal Component GetComponent(Type type)
        {
            foreach (Component component in components)
            {
                if (type.IsInstanceOfType(component))
                    return component;
            }
            return null;
        }

        public void SetActiveRecursively(bool state)
        {
            activeSelf = state;
            foreach (Transform child in transform.children)
                child.gameObject.SetActiveRecursively(state);
            WakeComponents();
        }

        internal void WakeComponents()
        {
            if (!activeSelf)
                return;
            foreach (Component component in components.ToArray())
            {
                MonoBehaviour behaviour = component as MonoBehaviour;
                if (behaviour != null && !behaviour.awake)
                {
                    behaviour.awake = true;
                    behaviour.SendMessage("Awake");
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>() where T : Component
        {
            // Inactive children are searched too here, while Unity's GetComponentInChildren
            // without arguments returns components only from active objects.
            T found = GetComponent<T>();
            for (int i = 0; found == null && i < transform.children.Count; i++)
                found = transform.children[i].GetComponentInChildren<T>();
            return found;
        }

        internal virtual Component CopyTo(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake;
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Host.StartCoroutine(this, null, routine);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return Host.StartCoroutine(this, methodName, (IEnumerator)FindMethod(GetType(), methodName).Invoke(this, null));
        }

        public void StopCoroutine(string methodName)
        {
            Host.StopCoroutine(this, methodName);
        }

        internal override Component CopyTo(GameObject owner)
        {
            MonoBehaviour copy = (MonoBehaviour)base.CopyTo(owner);
            copy.awake = false;
            copy.started = false;
            return copy;
        }

        // Calls the behaviour's own method of that name (Awake, Start, Update...) where it has one.
        internal void SendMessage(string methodName)
        {
            MethodInfo method = FindMethod(GetType(), methodName);
            if (method != null)
                method.Invoke(this, null);
        }

        static MethodInfo FindMethod(Type type, string methodName)
        {
            for (; type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null)
                    return method;
            }
            return null;
        }
    }

    public class Transform : Component
    {
        Transform m_Parent;
        internal readonly List<Transform> children = new List<Transform>();

        /// <summary>
        /// Position, rotation and scale are plain fields with no link to the parent, so moving a
        /// parent leaves its children where they were, unlike Unity.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
        }

        public Transform parent
        {
            get { return m_Parent; }
            set
            {
                if (m_Parent != null)
                    m_Parent.children.Remove(this);
                m_Parent = value;
                if (value != null)
                    value.children.Add(this);
            }
        }

        // Moves along the object's own axes.
        public void Translate(Vector3 translation)
        {
            position += rotation * translation;
        }

        // Turns about the object's own axes, in degrees.
        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        }

        // Points the forward axis at the target, keeping the world's up.
        public void LookAt(Transform target)
        {
            Vector3 direction = target.position - position;
            if (direction.sqrMagnitude < 1e-10f)
                return;
            direction.Normalize();
            float pitch = (float)(-Math.Asin(direction.y) * 180.0 / Math.PI);
            float yaw = (float)(Math.Atan2(direction.x, direction.z) * 180.0 / Math.PI);
            rotation = Quaternion.Euler(pitch, yaw, 0);
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public class RequireComponent : Attribute
    {
        internal readonly Type type;

        public RequireComponent(Type requiredComponent)
        {
            type = requiredComponent;
        }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal string methodName;
        internal IEnumerator routine;
        internal float resumeTime;
        internal int resumeFrame;
        internal bool atEndOfFrame;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class WaitForEndOfFrame
    {
    }
}
