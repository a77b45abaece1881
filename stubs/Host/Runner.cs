// The engine's own part, which Unity's editor and player do (not Unity's code): it loads a level, steps
// its frames, wires the fields that the inspector sets and delivers the contacts that physics reports.
// The example and the tests share it.
using System;
using System.Reflection;
using UnityEngine;

namespace UnityHost
{
    public static class Runner
    {
        const float FrameTime = 0.02f;

        /// <summary>Empties the scene for the level index, with time running and no input.</summary>
        public static void Load(int level)
        {
            Application.LoadLevel(level);
            Time.timeScale = 1f;
            Input.axes.Clear();
        }

        /// <summary>Steps frames (messages, coroutines, deferred destroys) for the given time.</summary>
        public static void Step(float seconds)
        {
            for (long i = Math.Max(1, (long)Math.Round(seconds / FrameTime)); i > 0; i--) Scene.Frame(FrameTime);
        }

        /// <summary>
        /// Each unassigned public GameObject field gets the level's object of the field's name, active
        /// or not, made when there is none.
        /// </summary>
        public static void Wire()
        {
            foreach (GameObject go in Scene.objects.ToArray())
            {
                foreach (Component script in go.components.FindAll(c => c is MonoBehaviour))
                {
                    foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                    {
                        if (field.FieldType != typeof(GameObject) || field.GetValue(script) != null) continue;
                        field.SetValue(script, Scene.objects.Find(o => o.name == field.Name) ?? new GameObject(field.Name));
                    }
                }
            }
        }

        /// <summary>Sets a serialized field, private ones too, as the inspector does.</summary>
        public static void Set(UnityEngine.Object target, string field, object value)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (info == null) continue;
                info.SetValue(target, value);
                return;
            }
            throw new ArgumentException("No field " + field + " on " + target.GetType().Name);
        }

        public static void SetAxis(string axisName, float value)
        {
            Input.axes[axisName] = value;
        }

        public static void Trigger(GameObject self, GameObject other)
        {
            Contact(self, "OnTriggerEnter", ColliderOf(other));
        }

        public static void Collide(GameObject self, GameObject other)
        {
            Contact(self, "OnCollisionEnter", new Collision(ColliderOf(other)));
        }

        public static void ControllerHit(GameObject self, GameObject other)
        {
            Contact(self, "OnControllerColliderHit", new ControllerColliderHit(ColliderOf(other)));
        }

        static Collider ColliderOf(GameObject other)
        {
            return other.GetComponent<Collider>() ?? other.AddComponent<Collider>();
        }

        /// <summary>Physics reports contacts of active objects only, and needs no receiver.</summary>
        static void Contact(GameObject self, string message, object value)
        {
            if (self.activeInHierarchy) self.Send(message, value, false, false);
        }
    }
}
