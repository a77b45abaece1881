// Stand-in for the Unity engine (a host program that is not here): the loaded level and its frame loop.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Scene
    {
        internal class Pending
        {
            internal Object target;
            internal double time;
        }

        class Routine
        {
            internal MonoBehaviour owner;
            internal IEnumerator body;
            internal double until;
            internal int frame;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Pending> destroys = new List<Pending>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        internal static double now;
        static int frame;

        /// <summary>A method of the script's class or a base class, whatever its access.</summary>
        internal static MethodInfo Method(System.Type type, string name)
        {
            string key = type.FullName + "." + name;
            MethodInfo found;
            if (methods.TryGetValue(key, out found)) return found;
            for (System.Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                found = t.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            }
            return methods[key] = found;
        }

        internal static object Call(MonoBehaviour script, string name, object value)
        {
            MethodInfo method = Method(script.GetType(), name);
            if (method == null) return null;
            object[] args = method.GetParameters().Length == 0 ? null : new object[] { value };
            return method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
        {
            if (body == null)
            {
                Debug.LogError("Coroutine couldn't be started!");
                return;
            }
            Routine routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Advance(routine);
        }

        static void Advance(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                routines.Remove(routine);
                return;
            }
            WaitForSeconds wait = routine.body.Current as WaitForSeconds;
            routine.until = now + (wait == null ? 0f : wait.seconds);
            routine.frame = frame;
        }

        static bool Alive(MonoBehaviour script)
        {
            return !script.destroyed && script.gameObject.activeInHierarchy;
        }

        /// <summary>A coroutine ends when its object is deactivated or destroyed.</summary>
        internal static void StopDeadRoutines()
        {
            routines.RemoveAll(r => !Alive(r.owner));
        }

        /// <summary>
        /// One frame: Awake, Start before the first Update, FixedUpdate, Update, coroutines, then the
        /// destroys that are due.
        /// </summary>
        internal static void Frame(float dt)
        {
            frame++;
            Time.deltaTime = dt * Time.timeScale;
            now += Time.deltaTime;
            List<MonoBehaviour> live = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToArray())
            {
                if (go.activeInHierarchy) live.AddRange(go.components.FindAll(c => c is MonoBehaviour).ConvertAll(c => (MonoBehaviour)c));
            }
            foreach (MonoBehaviour script in live)
            {
                // Unity calls Awake as soon as a script is added to an active object or
                // instantiated with one; here it waits for the first Frame after that, so code run
                // between creation and the next step sees a script that has not woken.
                if (!script.awoken && Alive(script))
                {
                    script.awoken = true;
                    Call(script, "Awake", null);
                }
            }
            foreach (MonoBehaviour script in live)
            {
                if (!script.started && script.enabled && Alive(script))
                {
                    script.started = true;
                    IEnumerator body = Call(script, "Start", null) as IEnumerator;
                    if (body != null) StartRoutine(script, body);
                }
            }
            // Unity runs FixedUpdate on its own fixed timestep, zero or several times in one
            // frame, and calls LateUpdate after Update; here FixedUpdate runs exactly once per
            // frame and LateUpdate is never called.
            foreach (string message in new[] { "FixedUpdate", "Update" })
            {
                foreach (MonoBehaviour script in live)
                {
                    if (script.started && script.enabled && Alive(script)) Call(script, message, null);
                }
            }
            foreach (Routine routine in routines.ToArray())
            {
                if (routines.Contains(routine) && routine.frame < frame && now + 1e-6 >= routine.until) Advance(routine);
            }
            foreach (Pending pending in destroys.ToArray())
            {
                if (pending.time > now + 1e-6) continue;
                destroys.Remove(pending);
                Remove(pending.target);
            }
            StopDeadRoutines();
        }

        static void Remove(Object target)
        {
            if (target == null || target.destroyed) return;
            target.destroyed = true;
            Component component = target as Component;
            if (component != null)
            {
                component.gameObject.components.Remove(component);
                Destroyed(component);
                return;
            }
            GameObject go = (GameObject)target;
            foreach (Transform child in go.transform.children.ToArray()) Remove(child.gameObject);
            go.transform.parent = null;
            go.components.ForEach(c => c.destroyed = true);
            go.components.ForEach(Destroyed);
            objects.Remove(go);
        }

        /// <summary>A script that woke gets OnDestroy as it goes, with its object or the level.</summary>
        static void Destroyed(Component component)
        {
            MonoBehaviour script = component as MonoBehaviour;
            if (script != null && script.awoken) Call(script, "OnDestroy", null);
        }

        internal static GameObject Clone(GameObject original, Transform parent)
        {
            GameObject copy = new GameObject(original.name) { tag = original.tag };
            copy.SetActive(original.activeSelf);
            foreach (Component component in original.components)
            {
                if (component is Transform) continue;
                // A memberwise copy, so a script's fields that point at objects of the original
                // still point there after cloning, whereas Unity's Instantiate redirects them to
                // the matching clones.
                Component clone = (Component)component.Copy();
                clone.gameObject = copy;
                MonoBehaviour script = clone as MonoBehaviour;
                if (script != null) script.awoken = script.started = false;
                copy.components.Add(clone);
            }
            copy.transform.parent = parent;
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localRotation = original.transform.localRotation;
            foreach (Transform child in original.transform.children) Clone(child.gameObject, copy.transform);
            return copy;
        }

        internal static void Clear()
        {
            foreach (GameObject go in objects.ToArray()) Remove(go);
            objects.Clear();
            routines.Clear();
            destroys.Clear();
        }
    }
}
