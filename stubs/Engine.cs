// Stand-in for the Unity engine: the frame loop that starts and updates behaviours, runs coroutines
// and removes destroyed objects.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static List<GameObject> destroyed = new List<GameObject>();
        static List<Coroutine> coroutines = new List<Coroutine>();

        class Coroutine
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public float wait;
        }

        /// <summary>
        /// One frame: Start once on each behaviour active in the hierarchy, then Update, then the
        /// coroutines whose wait is over, then the removal of what Destroy marked.
        /// </summary>
        public static void Step(float deltaTime)
        {
            // Only Start and Update are called here. Unlike Unity, this stub never calls Awake,
            // OnEnable, LateUpdate or FixedUpdate.
            Time.deltaTime = deltaTime;
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (!behaviour.started && behaviours.Contains(behaviour) && behaviour.gameObject.activeInHierarchy)
                {
                    behaviour.started = true;
                    object result = Call(behaviour, "Start");
                    if (result is IEnumerator routine)
                    {
                        Resume(new Coroutine { owner = behaviour, routine = routine });
                    }
                }
            }
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (behaviour.started && behaviours.Contains(behaviour) && behaviour.gameObject.activeInHierarchy)
                {
                    Call(behaviour, "Update");
                }
            }
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                coroutine.wait -= deltaTime;
                if (coroutine.wait <= 0)
                {
                    coroutines.Remove(coroutine);
                    Resume(coroutine);
                }
            }
            foreach (GameObject gameObject in destroyed.ToArray())
            {
                Object.DestroyImmediate(gameObject);
            }
            destroyed.Clear();
        }

        internal static void Remove(GameObject gameObject)
        {
            objects.Remove(gameObject);
            foreach (Component component in gameObject.components)
            {
                if (component is MonoBehaviour behaviour)
                {
                    behaviours.Remove(behaviour);
                    coroutines.RemoveAll(c => c.owner == behaviour);
                }
            }
            foreach (Transform child in gameObject.transform)
            {
                Remove(child.gameObject);
            }
        }

        static void Resume(Coroutine coroutine)
        {
            // A coroutine keeps running after its object is switched off, while Unity stops the
            // coroutines of a deactivated object.
            if (behaviours.Contains(coroutine.owner) && coroutine.routine.MoveNext())
            {
                var wait = coroutine.routine.Current as WaitForSeconds;
                coroutine.wait = wait == null ? 0 : wait.seconds;
                coroutines.Add(coroutine);
            }
        }

        static object Call(MonoBehaviour behaviour, string methodName)
        {
            MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
            return method == null ? null : method.Invoke(behaviour, null);
        }
    }
}
