// Stand-in for the Unity engine (a host program that is not here): only what the game's scripts call.
namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public override string name { get { return gameObject.name; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void StartCoroutine(string methodName)
        {
            StartCoroutine(methodName, null);
        }

        /// <summary>Runs the named method of this script as a coroutine, up to its first yield.</summary>
        public void StartCoroutine(string methodName, object value)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return;
            }
            Scene.StartRoutine(this, (System.Collections.IEnumerator)Scene.Call(this, methodName, value));
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class Camera : Behaviour
    {
    }

    public class Rigidbody : Component
    {
        public bool isKinematic { get; set; }
    }

    /// <summary>A box: its position plus center, extent size.</summary>
    public class Collider : Component
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1f, 1f, 1f);
    }

    /// <summary>No animation is played; it remembers the last clip it was asked to fade to.</summary>
    public class Animation : Behaviour
    {
        string mLast;

        public void CrossFade(string animation)
        {
            mLast = animation;
        }

        public bool IsPlaying(string name)
        {
            return mLast == name;
        }
    }

    public class AudioClip : Object
    {
    }

    /// <summary>No audio device: nothing is heard.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }

        public void PlayOneShot(AudioClip clip)
        {
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
    }
}
