// Stand-in for UnityEngine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour): a plain version that lets the scripts run outside Unity. The frame loop that
// plays them is Engine (Engine.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        // A destroyed object compares equal to null, as in Unity.
        static bool IsNull(Object o) => o is null || o.destroyed;
        public static bool operator ==(Object a, Object b) => IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !IsNull(o);
        /// <summary>
        /// Here a destroyed object does not Equals null even though == says it does, while Unity's
        /// Equals follows the same rule as its ==.
        /// </summary>
        public override bool Equals(object other) => ReferenceEquals(this, other);
        public override int GetHashCode() => base.GetHashCode();

        public static void Destroy(Object obj, float t = 0) => Engine.Destroy(obj, t);

        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.dontDestroyOnLoad = true;
        }

        public static T Instantiate<T>(T original) where T : Object => Clone(original, null, null, null);

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object =>
            Clone(original, position, rotation, null);

        public static T Instantiate<T>(T original, Transform parent) where T : Object => Clone(original, null, null, parent);

        static T Clone<T>(T original, Vector3? position, Quaternion? rotation, Transform parent) where T : Object
        {
            var source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var clone = new GameObject(source.name + "(Clone)") { layer = source.layer, activeSelf = false };
            var map = new Dictionary<Object, Object> { [source] = clone, [source.transform] = clone.transform };
            // Only the components on the source object itself are cloned, while Unity also clones
            // the child objects under its transform.
            foreach (var c in source.components)
                if (!(c is Transform)) map[c] = clone.AttachNew(c.GetType());
            foreach (var c in source.components)
                if (!(c is Transform)) CopySerialized(c, (Component)map[c], map);
            var t = clone.transform;
            t.localPosition = source.transform.position;
            t.localRotation = source.transform.rotation;
            t.localScale = source.transform.localScale;
            if (parent != null)
            {
                t.SetParent(parent, false);
                t.localPosition = source.transform.localPosition;
                t.localRotation = source.transform.localRotation;
            }
            if (position.HasValue) t.position = position.Value;
            if (rotation.HasValue) t.rotation = rotation.Value;
            clone.SetActive(source.activeSelf);
            return (T)map[original];
        }

        // Copies what Unity serializes: the public fields of the project's scripts, and the whole
        // state of the engine's and packages' own components. References to the original's object
        // or components point at the clone's.
        static void CopySerialized(Component from, Component to, Dictionary<Object, Object> map)
        {
            if (from is Behaviour b) ((Behaviour)to).enabledState = b.enabledState;
            var engineAssembly = typeof(Object).Assembly;
            for (var type = from.GetType(); type != typeof(MonoBehaviour) && type != typeof(Behaviour) && type != typeof(Component); type = type.BaseType)
            {
                foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Private fields of project scripts are skipped even when marked
                    // SerializeField, while Unity copies those too.
                    if (f.IsDefined(typeof(NonSerializedAttribute)) || (!f.IsPublic && type.Assembly != engineAssembly)) continue;
                    var value = f.GetValue(from);
                    if (value is Object o && map.TryGetValue(o, out var mapped)) value = mapped;
                    else if (value is Array array) value = array.Clone();
                    else if (value is IList list && f.FieldType.IsGenericType) value = Activator.CreateInstance(f.FieldType, list);
                    f.SetValue(to, value);
                }
            }
        }
    }

    public class GameObject : Object
    {
        public int layer;
        public bool activeSelf { get; internal set; } = true;
        internal bool dontDestroyOnLoad;
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; }

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)AttachNew(typeof(Transform));
            Engine.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            activeSelf = value;
            // Only this object's own behaviours are told of the change, while Unity also wakes and
            // enables the behaviours on its child objects.
            foreach (var c in components.ToArray())
                if (c is Behaviour b) b.ActiveChanged(value);
        }

        internal Component AttachNew(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour m) Engine.behaviours.Add(m);
            return c;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(r.m_Type0) == null) AddComponent(r.m_Type0);
            var c = AttachNew(type);
            SerializationDefaults(c);
            if (activeSelf && c is Behaviour b) b.ActiveChanged(true);
            return c;
        }

        // Unity never leaves a serialized string, array or list null.
        static void SerializationDefaults(Component c)
        {
            foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                if (f.IsDefined(typeof(NonSerializedAttribute)) || f.GetValue(c) != null) continue;
                if (f.FieldType == typeof(string)) f.SetValue(c, "");
                else if (f.FieldType.IsArray) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
                else if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>))
                    f.SetValue(c, Activator.CreateInstance(f.FieldType));
            }
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

        public Component GetComponent(Type type)
        {
            foreach (var c in components)
                if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        internal bool enabledState = true;
        internal bool awoken, started;

        public bool enabled
        {
            get => enabledState;
            set
            {
                if (enabledState == value) return;
                enabledState = value;
                // Only this object's own activeSelf is checked, while Unity sends these messages
                // by activeInHierarchy, which also depends on the parents.
                if (awoken && gameObject.activeSelf) Engine.Send(this, value ? "OnEnable" : "OnDisable");
            }
        }

        internal bool isActiveAndEnabled => enabledState && gameObject.activeSelf && !destroyed;

        // The first activation wakes the behaviour, then each activation enables it.
        internal void ActiveChanged(bool active)
        {
            if (active && !awoken)
            {
                awoken = true;
                Engine.Send(this, "Awake");
            }
            if (enabledState && awoken && !destroyed) Engine.Send(this, active ? "OnEnable" : "OnDisable");
        }
    }

    public class MonoBehaviour : Behaviour
    {
    }
}
