// Stand-in for the Unity engine: scene objects, components and their copying.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// No == operator is defined, so a destroyed object still differs from null here, while in
    /// Unity it compares equal to null.
    /// </summary>
    public class Object
    {
        string objectName;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        /// <summary>
        /// Copies the object with its components and children under parent. References that point
        /// into the copied hierarchy are pointed at the copies, as the engine does.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            var copies = new Dictionary<Object, Object>();
            GameObject copy = Copy(original, original.name + "(Clone)", copies);
            foreach (Object value in copies.Values)
            {
                if (value is MonoBehaviour)
                {
                    for (Type type = value.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
                    {
                        foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        {
                            Object target = field.GetValue(value) as Object;
                            if (target != null && copies.ContainsKey(target))
                            {
                                field.SetValue(value, copies[target]);
                            }
                        }
                    }
                }
            }
            copy.transform.SetParent(parent);
            return copy;
        }

        static GameObject Copy(GameObject original, string name, Dictionary<Object, Object> copies)
        {
            var copy = new GameObject(name);
            copy.SetActive(original.activeSelf);
            copy.transform.position = original.transform.position;
            copy.transform.rotation = original.transform.rotation;
            copies[original] = copy;
            copies[original.transform] = copy.transform;
            foreach (Component component in original.components)
            {
                if (component is Transform)
                {
                    continue;
                }
                // MemberwiseClone copies every field, private ones included, and shares any list
                // or array with the original. Unity copies only serialized fields and gives the
                // copy its own collections.
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
                copies[component] = clone;
                if (clone is MonoBehaviour behaviour)
                {
                    behaviour.started = false;
                    Engine.behaviours.Add(behaviour);
                }
            }
            foreach (Transform child in original.transform)
            {
                Copy(child.gameObject, child.name, copies).transform.SetParent(copy.transform);
            }
            return copy;
        }

        /// <summary>Removes the object at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            // Only a GameObject can be destroyed here: a component throws InvalidCastException,
            // while Unity removes just that component.
            Engine.destroyed.Add((GameObject)obj);
        }

        public static void DestroyImmediate(Object obj)
        {
            var gameObject = (GameObject)obj;
            gameObject.transform.SetParent(null);
            Engine.Remove(gameObject);
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            components.Add(new Transform { gameObject = this });
            Engine.objects.Add(this);
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Only the flag changes here; Unity also sends OnEnable or OnDisable to the object's
        /// behaviours.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                Engine.behaviours.Add(behaviour);
            }
            return component;
        }

        /// <summary>Finds an active object by name.</summary>
        public static GameObject Find(string name)
        {
            return Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
        }

        /// <summary>Calls the named method, public or not, on every behaviour of the object.</summary>
        public void SendMessage(string methodName, object value)
        {
            // This stub calls any component with the method, including non-behaviours, and does
            // nothing when none has it. Unity sends only to MonoBehaviours and by default logs an
            // error when no receiver has the method.
            foreach (Component component in components.ToArray())
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null)
                {
                    method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
                }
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

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    public class ScriptableObject : Object
    {
    }

    public class Texture2D : Object
    {
    }

    public class Transform : Component, IEnumerable
    {
        readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public Vector3 position;
        public System.Numerics.Quaternion rotation = System.Numerics.Quaternion.Identity;

        public int childCount
        {
            get { return children.Count; }
        }

        public Vector3 up
        {
            get { return Rotate(new Vector3(0, 1, 0)); }
        }

        public Vector3 right
        {
            get { return Rotate(new Vector3(1, 0, 0)); }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>
        /// Position is a world value that no parent moves, so moving a parent leaves its children
        /// in place, unlike Unity.
        /// </summary>
        public void SetParent(Transform newParent)
        {
            if (parent != null)
            {
                parent.children.Remove(this);
            }
            parent = newParent;
            if (parent != null)
            {
                parent.children.Add(this);
            }
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToArray().GetEnumerator();
        }

        /// <summary>Turns the transform by angle degrees about axis through point.</summary>
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            var turn = System.Numerics.Quaternion.CreateFromAxisAngle(System.Numerics.Vector3.Normalize(new System.Numerics.Vector3(axis.x, axis.y, axis.z)), angle * (float)Math.PI / 180);
            rotation = System.Numerics.Quaternion.Concatenate(rotation, turn);
            var offset = System.Numerics.Vector3.Transform(new System.Numerics.Vector3(position.x - point.x, position.y - point.y, position.z - point.z), turn);
            position = new Vector3(point.x + offset.X, point.y + offset.Y, point.z + offset.Z);
        }

        Vector3 Rotate(Vector3 v)
        {
            var turned = System.Numerics.Vector3.Transform(new System.Numerics.Vector3(v.x, v.y, v.z), rotation);
            return new Vector3(turned.X, turned.Y, turned.Z);
        }
    }
}
