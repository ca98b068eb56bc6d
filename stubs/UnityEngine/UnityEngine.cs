// A plain stand-in for the Unity engine, which is not rebuilt and can't run here:
// only the members that the game's scripts, the example and the tests call.
// Nothing is drawn; a host (the example, a test) calls Start and Update through SendMessage.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        bool destroyed;

        public static void Destroy(Object obj)
        {
            // Only this object is flagged, at once. Unity delays destruction until after the
            // current Update loop, and destroying a GameObject also destroys its components.
            obj.destroyed = true;
        }

        // as in Unity, a destroyed object compares equal to null
        public static bool operator ==(Object a, Object b)
        {
            bool a_null = (object)a == null || a.destroyed;
            bool b_null = (object)b == null || b.destroyed;
            return a_null || b_null ? a_null == b_null : (object)a == (object)b;
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object o && this == o;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class GameObject : Object
    {
        public string name;
        public Transform transform;
        public bool activeSelf = true;
        List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            // No Awake runs here, unlike Unity, whose AddComponent calls Awake on a new
            // MonoBehaviour.
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        // calls the method on every script of the object, private ones and those of a base class included
        public void SendMessage(string methodName)
        {
            // A name no component declares does nothing here; Unity's SendMessage by default logs
            // an error when nothing receives it.
            foreach (Component component in components)
            {
                for (Type type = component.GetType(); type != null; type = type.BaseType)
                {
                    MethodInfo method = type.GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
                    if (method != null)
                    {
                        method.Invoke(component, null);
                        break;
                    }
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;

        public bool isActiveAndEnabled
        {
            get { return enabled && gameObject.activeSelf; }
        }
    }

    public class MonoBehaviour : Behaviour
    {
    }

    // there are no parents, so local and world positions are one
    public class Transform : Component
    {
        public Vector3 position;
        /// <summary>
        /// This starts at zero here; Unity's default scale is (1, 1, 1).
        /// </summary>
        public Vector3 localScale;

        public Vector3 localPosition
        {
            get { return position; }
            set { position = value; }
        }
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public float magnitude
        {
            get { return (float)Math.Sqrt(x * x + y * y); }
        }

        public static Vector2 operator -(Vector2 a, Vector2 b)
        {
            return new Vector2(a.x - b.x, a.y - b.y);
        }

        public static Vector2 MoveTowards(Vector2 current, Vector2 target, float maxDistanceDelta)
        {
            Vector2 to_target = target - current;
            float distance = to_target.magnitude;
            if (distance <= maxDistanceDelta)
            {
                return target;
            }
            float step = maxDistanceDelta / distance;
            return new Vector2(current.x + to_target.x * step, current.y + to_target.y * step);
        }

        public static implicit operator Vector2(Vector3 v)
        {
            return new Vector2(v.x, v.y);
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;
    }

    public static class Time
    {
        // set by the host each frame
        public static float deltaTime;
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        /// <summary>
        /// This starts with every channel 0 here, so alpha 0, while Unity's SpriteRenderer starts
        /// opaque white.
        /// </summary>
        public Color color;
    }

    public class Animator : Behaviour
    {
        public string state = "none";
        Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.TryGetValue(name, out bool value) && value;
        }

        public void Play(string stateName)
        {
            state = stateName;
        }
    }
}
