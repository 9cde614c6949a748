// Stand-in for Unity's scene objects (Object, GameObject, Component and the components that the
// game's scripts use): not the real engine. The scene is a plain list of live GameObjects, and the
// host delivers Start, Update and OnTriggerEnter with GameObject.SendMessage.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        /// <summary>
        /// Destroys at once; no frames pass in the stand-in, so the delay t is not waited for.
        /// </summary>
        public static void Destroy(Object obj, float t = 0)
        {
            obj.destroyed = true;
            if (obj is Component component)
            {
                component.gameObject.components.Remove(component);
            }
            if (obj is GameObject gameObject)
            {
                gameObject.components.ForEach(c => c.destroyed = true);
                GameObject.scene.Remove(gameObject);
            }
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return GameObject.scene.SelectMany(g => g.components).OfType<T>().ToArray();
        }

        /// <summary>
        /// As in Unity: a destroyed object, or a component made with new and so on no GameObject,
        /// compares equal to null.
        /// </summary>
        public static bool operator ==(Object x, Object y)
        {
            return x is null || y is null ? !(x ?? y) : ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y) => !(x == y);

        public override bool Equals(object other) => ReferenceEquals(this, other);

        public override int GetHashCode() => base.GetHashCode();

        public static implicit operator bool(Object obj)
        {
            return obj is not null && !obj.destroyed && !(obj is Component { gameObject: null });
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();

        /// <summary>
        /// Any tag is accepted here. Unity throws when the tag is not defined in the project.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes<RequireComponent>())
            {
                if (!components.Any(required.m_Type0.IsInstanceOfType))
                {
                    AddComponent(required.m_Type0);
                }
            }
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            SendMessage(component, "Awake", null);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// A name that no component has is ignored silently. Unity's SendMessage by default logs an
        /// error when there is no receiver.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.ToArray())
            {
                if (!component.destroyed)
                {
                    SendMessage(component, methodName, value);
                }
            }
        }

        static void SendMessage(Component component, string methodName, object value)
        {
            MethodInfo method = component.GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Transform parent { get; set; }
        public Transform root => parent == null ? this : parent.root;
    }

    public class MonoBehaviour : Component { }
    public class Collider : Component { }
    public class MeshRenderer : Component { }

    public class AudioSource : Component
    {
        /// <summary>
        /// Only prints the clip's name. Unity plays the clip on this source.
        /// </summary>
        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("PlayOneShot " + clip?.name);
        }
    }

    public class AudioClip : Object { }
    public class Sprite : Object { }

    public class Texture2D : Object
    {
        /// <summary>
        /// Width and height are ignored here. Unity's Texture2D keeps them as its size.
        /// </summary>
        public Texture2D(int width, int height) { }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; }
    }
}
