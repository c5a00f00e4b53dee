// A plain stand-in for the Unity engine's objects, components, messages and coroutines, not Unity's code:
// only the members that the scripts, the tests and the example call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    public class Object {
        bool destroyed;
        public virtual string name { get; set; }

        /// <summary>
        /// Destruction takes effect at once, so the object equals null straight after; Unity delays
        /// destruction until the end of the current frame.
        /// </summary>
        public static void Destroy(Object obj) {
            obj.destroyed = true;
            if (obj is GameObject gameObject)
                foreach (var component in gameObject.components) component.destroyed = true;
        }

        // there are no scenes to load
        public static void DontDestroyOnLoad(Object target) { }

        // as in Unity, a destroyed object compares equal to null
        public static bool operator ==(Object a, Object b) {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull == bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => this == other as Object;
        public override int GetHashCode() => base.GetHashCode();
    }

    public class Component : Object {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour {
        // no frame loop: the coroutine runs through at once, its waits added to Time.time
        public Coroutine StartCoroutine(IEnumerator routine) {
            while (routine.MoveNext()) {
                if (routine.Current is WaitForSeconds wait) Time.time += wait.seconds;
                else if (routine.Current is IEnumerator inner) StartCoroutine(inner);
            }
            return new Coroutine();
        }
    }

    public class Coroutine { }

    public class WaitForSeconds {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class GameObject : Object {
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; }
        public string tag = "Untagged";

        public GameObject(string name) {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        Component AddComponent(Type type) {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Any(required.type.IsInstanceOfType)) AddComponent(required.type);
            var component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            components.Add(component);
            FillSerializedFields(component);
            Call(component, "Awake", null);
            return component;
        }

        // as Unity's serializer does, each null public field of a serializable class or a list gets one
        static void FillSerializedFields(object target) {
            foreach (var field in target.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
                var type = field.FieldType;
                if (field.GetValue(target) != null || !type.IsClass || type.IsAbstract
                    || !type.IsDefined(typeof(SerializableAttribute), false) || type.GetConstructor(Type.EmptyTypes) == null) continue;
                var value = Activator.CreateInstance(type);
                FillSerializedFields(value);
                field.SetValue(target, value);
            }
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SendMessage(string methodName, object value = null) {
            foreach (var component in components.ToArray()) Call(component, methodName, value);
        }

        static void Call(Component component, string methodName, object value) {
            var method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            // A component without the method is skipped silently, while Unity's SendMessage logs
            // an error by default when no component receives the message.
            if (method == null) return;
            var result = method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            if (result is IEnumerator routine) ((MonoBehaviour)component).StartCoroutine(routine);
        }
    }

    public class Transform : Component {
        public Vector3 position;
        public Quaternion rotation;
    }

    public class RectTransform : Transform {
        public Vector3 localPosition;
    }

    public class ExecuteInEditMode : Attribute { }

    public class HeaderAttribute : Attribute {
        public HeaderAttribute(string header) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute {
        public readonly Type type;
        public RequireComponent(Type type) { this.type = type; }
    }

    public static class Time {
        /// <summary>
        /// Time.time moves only when a coroutine waits here, and deltaTime stays at 0.02; in Unity
        /// both follow the frame clock.
        /// </summary>
        public static float time;
        public static float deltaTime = 0.02f;
    }

    public static class Debug {
        public static void Log(object message) => Console.WriteLine(message);
    }
}
