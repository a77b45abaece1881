// Stand-in for the Unity engine (a host program that is not here): only what the game's scripts call.
namespace UnityEngine
{
    public class Object
    {
        string mName;
        internal bool destroyed;

        public virtual string name { get { return mName; } set { mName = value; } }

        internal Object Copy()
        {
            return (Object)MemberwiseClone();
        }

        /// <summary>Clones the object with its components and children at that place.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = Scene.Clone(original, null);
            clone.name = original.name + "(Clone)";
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return clone;
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        /// <summary>The object goes at the end of the frame, or t seconds of scaled time later.</summary>
        public static void Destroy(Object obj, float t)
        {
            Scene.destroys.Add(new Scene.Pending { target = obj, time = Scene.now + t });
        }
    }
}
