// Stand-in for the Unity engine (a host program that is not here): only what the game's scripts call.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool mActive = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Scene.objects.Add(this);
        }

        public string tag { get; set; } = "Untagged";
        public Transform transform { get { return (Transform)components[0]; } }
        public bool activeSelf { get { return mActive; } }

        /// <summary>An inactive parent hides its children.</summary>
        public bool activeInHierarchy
        {
            get { return mActive && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // Unlike Unity, no OnEnable or OnDisable runs here, and a first activation does not
            // call Awake at once.
            mActive = value;
            if (!value) Scene.StopDeadRoutines();
        }

        public T GetComponent<T>()
        {
            return (T)(object)components.Find(c => c is T);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>Active objects only; null when none has the name.</summary>
        public static GameObject Find(string name)
        {
            // A name with slashes is matched whole here, while Unity reads it as a path.
            return Scene.objects.Find(o => o.name == name && o.activeInHierarchy);
        }

        public static GameObject FindWithTag(string tag)
        {
            // Any tag is accepted here; Unity throws for a tag that is not defined in the project.
            return Scene.objects.Find(o => o.tag == tag && o.activeInHierarchy);
        }

        public void SendMessage(string methodName)
        {
            Send(methodName, null, false, true);
        }

        public void SendMessage(string methodName, object value)
        {
            Send(methodName, value, false, true);
        }

        public void SendMessageUpwards(string methodName)
        {
            Send(methodName, null, true, true);
        }

        /// <summary>
        /// Calls the method on every MonoBehaviour, enabled or not, whatever its access; upwards goes
        /// on through the parents.
        /// </summary>
        internal void Send(string methodName, object value, bool upwards, bool requireReceiver)
        {
            bool received = false;
            for (Transform t = transform; t != null; t = upwards ? t.parent : null)
            {
                foreach (Component c in t.gameObject.components.ToArray())
                {
                    if (c is MonoBehaviour && Scene.Method(c.GetType(), methodName) != null)
                    {
                        Scene.Call((MonoBehaviour)c, methodName, value);
                        received = true;
                    }
                }
            }
            if (!received && requireReceiver)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }
    }
}
