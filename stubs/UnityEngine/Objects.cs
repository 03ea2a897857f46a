// Stand-in for the Unity engine (not Unity's code): objects, components and behaviours, with only
// the members that the game's scripts, the replacements, the example and the tests call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
        internal bool destroyed;

        /// <summary>Takes effect at the end of the frame; a GameObject takes its components and children.</summary>
        public static void Destroy(Object obj)
        {
            if (obj)
            {
                EngineLoop.doomed.Add(obj);
            }
        }

        /// <summary>
        /// Only a GameObject can be kept here, so passing a component throws; Unity also accepts a
        /// component and keeps its GameObject.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }

        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject gameObject in EngineLoop.objects)
            {
                if (gameObject.activeInHierarchy)
                {
                    Component found = gameObject.components.Find(type.IsInstanceOfType);
                    if (found)
                    {
                        return found;
                    }
                }
            }
            return null;
        }

        static bool Alive(Object obj)
        {
            return !(obj is null) && !obj.destroyed;
        }

        /// <summary>As in Unity, a destroyed object equals null.</summary>
        public static bool operator ==(Object a, Object b)
        {
            return Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object obj)
        {
            return Alive(obj);
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            EngineLoop.objects.Add(this);
        }

        public Transform transform { get; }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        /// <summary>
        /// Awake is not called here, and a RequireComponent type is not added, unlike Unity's
        /// AddComponent.
        /// </summary>
        public Component AddComponent(Type componentType)
        {
            Component component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            component.name = name;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        /// <summary>Active objects only, as in Unity.</summary>
        public static GameObject Find(string name)
        {
            // The whole name is compared, so a path with '/' finds nothing here, unlike Unity.
            return EngineLoop.objects.Find(o => o.name == name && o.activeInHierarchy);
        }

        /// <summary>Calls the method, whatever its access, on each of this object's MonoBehaviours.</summary>
        public void SendMessage(string methodName)
        {
            bool received = false;
            foreach (Component component in components.ToArray())
            {
                received |= component is MonoBehaviour behaviour && EngineLoop.Call(behaviour, methodName);
            }
            if (!received)
            {
                Debug.Log("SendMessage " + methodName + " has no receiver!");
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        /// <summary>The object's AudioSource, as Unity 4 had it.</summary>
        public AudioSource audio
        {
            get { return GetComponent<AudioSource>(); }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public void SendMessage(string methodName)
        {
            gameObject.SendMessage(methodName);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>Runs the named method, whatever its access, to its first yield.</summary>
        public void StartCoroutine(string methodName)
        {
            EngineLoop.StartCoroutine(this, methodName);
        }

        public void StopCoroutine(string methodName)
        {
            EngineLoop.coroutines.RemoveAll(c => ReferenceEquals(c.owner, this) && c.name == methodName);
        }
    }

    /// <summary>A coroutine that yields it resumes once this much scaled time has passed.</summary>
    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>World position and angles in degrees; a parent only groups its children.</summary>
    public class Transform : Component
    {
        public Vector3 position, eulerAngles;
        internal readonly List<Transform> children = new List<Transform>();
        private Transform parentTransform;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        /// <summary>Where the angles face: yaw turns right from +z, pitch turns down.</summary>
        public Vector3 forward
        {
            get
            {
                double pitch = eulerAngles.x * Math.PI / 180, yaw = eulerAngles.y * Math.PI / 180;
                return new Vector3((float)(Math.Sin(yaw) * Math.Cos(pitch)), (float)-Math.Sin(pitch), (float)(Math.Cos(yaw) * Math.Cos(pitch)));
            }
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        /// <summary>
        /// The type is ignored in this stub; Unity adds the required component along with the
        /// script.
        /// </summary>
        public RequireComponent(Type requiredComponent)
        {
        }
    }
}
