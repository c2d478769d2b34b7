// Stand-in for the engine's (UnityEngine) object model: objects, components, behaviours, transforms.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    public class Object
    {
        internal bool destroyed;
        string objectName;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        /// <summary>A destroyed object equals null.</summary>
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return o != null; }

        /// <summary>
        /// Equals compares references only, so a destroyed object does not Equals null here,
        /// whereas Unity's Equals applies the same null rule as ==.
        /// </summary>
        public override bool Equals(object o) { return ReferenceEquals(this, o); }

        public override int GetHashCode() { return base.GetHashCode(); }

        public static void Destroy(Object obj, float t = 0f) { Engine.Destroy(obj, t); }

        public static Object Instantiate(Object original) { return Engine.Instantiate(original, null); }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // The rotation argument is not passed on, so it has no effect, unlike Unity, which
            // gives the clone that rotation.
            return Engine.Instantiate(original, position);
        }
    }

    public class ScriptableObject : Object { }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isPrefab, keepOnLoad;

        public string tag = "Untagged";
        public int layer;

        public Transform transform { get; private set; }
        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public Animation animation { get { return GetComponent<Animation>(); } }

        /// <summary>A new object belongs to the current level.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (Engine.Live(this))
                Engine.Wake(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
                if (component is T found)
                    return found;
            return default(T);
        }

        public void SetActive(bool value)
        {
            if (value == activeSelf)
                return;
            bool was = activeInHierarchy;
            activeSelf = value;
            if (was != activeInHierarchy)
                Engine.ActiveChanged(this, !was);
        }

        /// <summary>Calls the named method on every behaviour of the object.</summary>
        public void SendMessage(string methodName)
        {
            bool received = false;
            foreach (Component component in components.ToArray())
                received |= Engine.Call(component, methodName);
            if (!received)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Component : Object
    {
        internal bool awoken, started;

        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
    }

    public class MonoBehaviour : Component
    {
        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }

        public void StopAllCoroutines() { Engine.StopCoroutines(this); }

        public void Invoke(string methodName, float time) { Engine.Invoke(this, methodName, time, 0f); }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.Invoke(this, methodName, time, repeatRate);
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal object waitingFor;
        internal float resumeAt;
        internal int frame;
        internal bool done;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>
    /// A child's position follows its parent's position and scale; rotation is kept but not
    /// applied to children.
    /// </summary>
    public sealed class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        internal Vector3 eulerAngles;

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;

        public Vector3 lossyScale
        {
            get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); }
        }

        public Vector3 position
        {
            get
            {
                return parentTransform == null ? localPosition
                    : parentTransform.position + Vector3.Scale(parentTransform.lossyScale, localPosition);
            }
            set
            {
                localPosition = parentTransform == null ? value
                    : Divide(value - parentTransform.position, parentTransform.lossyScale);
            }
        }

        /// <summary>Setting the parent keeps the world position and scale.</summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 worldPosition = position, worldScale = lossyScale;
                SetParent(value);
                position = worldPosition;
                localScale = value == null ? worldScale : Divide(worldScale, value.lossyScale);
            }
        }

        internal void SetParent(Transform value)
        {
            if (parentTransform != null)
                parentTransform.children.Remove(this);
            parentTransform = value;
            if (value != null)
                value.children.Add(this);
        }

        /// <summary>
        /// Angles are simply added. Unity's Rotate composes the turn with the current rotation in
        /// local space, so the two differ once more than one axis turns.
        /// </summary>
        public void Rotate(Vector3 eulers) { eulerAngles += eulers; }

        public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }

        /// <summary>
        /// The move is along world axes whatever the angles. Unity's Translate defaults to the
        /// object's own axes, which agree only while it is unrotated.
        /// </summary>
        public void Translate(Vector3 translation) { position += translation; }

        public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }

        static Vector3 Divide(Vector3 a, Vector3 b) { return new Vector3(a.x / b.x, a.y / b.y, a.z / b.z); }
    }
}
