// Stand-in for the Unity engine: objects, game objects and components, written for this project's scripts.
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

        public static implicit operator bool(Object obj)
        {
            return !ReferenceEquals(obj, null) && !obj.destroyed;
        }

        /// <summary>
        /// A destroyed object equals null, as in the engine.
        /// </summary>
        public static bool operator ==(Object a, Object b)
        {
            if (!a || !b)
            {
                return !a && !b;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            // Only a GameObject can be cloned here, and passing a component throws
            // InvalidCastException. Unity instead clones the component's game object and returns
            // the matching component.
            GameObject prefab = (GameObject)(Object)original;
            return (T)(Object)GameObject.Clone(prefab, prefab.transform.position, prefab.transform.rotation);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)(Object)GameObject.Clone((GameObject)(Object)original, position, rotation);
        }

        /// <summary>
        /// The object counts as gone at once; the frame loop drops it at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            // Unlike Unity, where a destroyed object still compares unequal to null until the
            // frame's updates end, it counts as null here straight away.
            obj.destroyed = true;
            if (obj is GameObject go)
            {
                foreach (Component component in go.components)
                {
                    component.destroyed = true;
                }
            }
        }

        /// <summary>
        /// Destroys the game object once the given seconds of scaled time have passed.
        /// </summary>
        public static void Destroy(Object obj, float t)
        {
            ((GameObject)obj).destroyAt = Engine.elapsed + t;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            go.kept = true;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        internal double destroyAt = double.MaxValue;

        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        public GameObject gameObject => this;

        internal bool live => activeSelf && !destroyed;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        /// <summary>
        /// The first activation runs Awake on the behaviours that have not had it.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value)
            {
                foreach (Component component in components.ToArray())
                {
                    Engine.Awake(component);
                }
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (activeSelf)
            {
                Engine.Awake(component);
            }
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found && !component.destroyed)
                {
                    return found;
                }
            }
            return default;
        }

        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.ToArray())
            {
                Engine.Send(component, methodName, value);
            }
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.Find(o => o.live && o.name == name);
        }

        public static GameObject FindWithTag(string tag)
        {
            return Engine.objects.Find(o => o.live && o.tag == tag);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindWithTag(tag);
        }

        /// <summary>
        /// Copies every component with its field values; fields that pointed at the original or its
        /// components point at the copy's.
        /// </summary>
        internal static GameObject Clone(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name + "(Clone)") { tag = original.tag, layer = original.layer };
            copy.activeSelf = false;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            var twins = new Dictionary<object, object>(ReferenceEqualityComparer.Instance)
            {
                [original] = copy,
                [original.transform] = copy.transform,
            };
            foreach (Component component in original.components)
            {
                if (component != original.transform)
                {
                    Component twin = component.Copy();
                    twins[component] = twin;
                    copy.components.Add(twin);
                }
            }
            foreach (Component twin in copy.components)
            {
                for (Type type = twin.GetType(); type != typeof(Object); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object value = field.GetValue(twin);
                        // Only a field that holds the original or one of its components directly
                        // is redirected. Elements of an array still point at the original's
                        // objects, which Unity would redirect too.
                        if (value != null && twins.TryGetValue(value, out object mapped))
                        {
                            field.SetValue(twin, mapped);
                        }
                    }
                }
            }
            // The copy is always activated, even from an inactive prefab such as those Scenes
            // builds. Unity's Instantiate keeps the original's active state, so such a clone would
            // stay inactive there.
            copy.SetActive(true);
            return copy;
        }
    }

    public class Component : Object
    {
        internal bool awoken;
        internal bool started;

        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal Component Copy()
        {
            // MemberwiseClone copies every field, private unserialized ones included, and leaves
            // arrays and lists shared with the original. Unity's Instantiate copies only
            // serialized fields and gives the copy its own arrays.
            Component twin = (Component)MemberwiseClone();
            twin.awoken = false;
            twin.started = false;
            return twin;
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// Calls the method after the given seconds of scaled time; a name with no method does
        /// nothing.
        /// </summary>
        public void Invoke(string methodName, float time)
        {
            Engine.routines.Add(new Engine.Routine(this, methodName, Engine.elapsed + time));
        }

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Routine started = new Engine.Routine(this, routine);
            if (Engine.Step(started))
            {
                Engine.routines.Add(started);
            }
        }

        public void StartCoroutine(string methodName)
        {
            MethodInfo method = Engine.Method(GetType(), methodName);
            if (method != null)
            {
                StartCoroutine((IEnumerator)method.Invoke(this, null));
            }
        }
    }

    public class ScriptableObject : Object
    {
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public Vector3 right => rotation * Vector3.right;

        public Vector3 eulerAngles
        {
            set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
        }

        /// <summary>
        /// Moves in the transform's own space.
        /// </summary>
        public void Translate(Vector3 translation)
        {
            position += rotation * translation;
        }

        public void Rotate(Vector3 eulers)
        {
            rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
        }
    }
}
