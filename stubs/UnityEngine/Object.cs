// Stand-in for the Unity engine: objects, game objects and their components.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>Copies a game object, its components and its children into the scene.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // Only a GameObject can be copied and the rotation is ignored; Unity also clones a
            // component's object and applies the rotation.
            GameObject copy = (original as GameObject).copy(null);
            copy.transform.position = position;
            return copy as T;
        }

        /// <summary>Takes the object out of the scene at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            // Only a GameObject is handled; Unity also removes a single component passed here.
            Engine.destroyed.Add(obj as GameObject);
        }

        /// <summary>The components of type T on the scene's active objects, in scene order.</summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            // Only the first T of each object is taken, while Unity returns every one.
            List<T> found = new List<T>();
            foreach (GameObject obj in Engine.objects)
                if (obj.activeInHierarchy && obj.GetComponent<T>() != null)
                    found.Add(obj.GetComponent<T>());
            return found.ToArray();
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool inScene = true;
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public T GetComponent<T>()
        {
            foreach (Component component in components)
                if (component is T found)
                    return found;
            return default(T);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>Making an object inactive ends the coroutines of its scripts and its children's.</summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            Engine.coroutines.RemoveAll(routine => !routine.owner.gameObject.activeInHierarchy);
        }

        internal GameObject copy(Transform parent)
        {
            GameObject copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
            foreach (Component component in components)
                if (component != transform)
                    copy.components.Add(component.copy(copy));
            copy.transform.SetParent(parent);
            copy.transform.position = transform.position;
            foreach (Transform child in transform.children)
                child.gameObject.copy(copy.transform);
            return copy;
        }
    }

    public class Component : Object
    {
        internal bool awoken, started;

        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal Component copy(GameObject owner)
        {
            // A shallow copy: fields of the copy still point at the original's objects, whereas
            // Unity's Instantiate redirects references within the copied hierarchy to the copies.
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            copy.awoken = copy.started = false;
            return copy;
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Runs the routine to its first yield now; the engine resumes it in later frames.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (gameObject.activeInHierarchy)
                Engine.step(new Engine.Routine { owner = this, body = routine });
            else
                Debug.LogError("Coroutine couldn't be started because " + gameObject.name + " is inactive");
        }
    }

    /// <summary>Position in the world; a child keeps its offset from its parent.</summary>
    public class Transform : Component
    {
        Vector3 local;
        internal List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }
        public int childCount => children.Count;

        public Vector3 position
        {
            get
            {
                if (parent == null)
                    return local;
                Vector3 origin = parent.position;
                return new Vector3(origin.x + local.x, origin.y + local.y, origin.z + local.z);
            }
            set
            {
                Vector3 origin = parent == null ? new Vector3(0, 0, 0) : parent.position;
                local = new Vector3(value.x - origin.x, value.y - origin.y, value.z - origin.z);
            }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>The object keeps its place in the world under its new parent.</summary>
        public void SetParent(Transform newParent)
        {
            Vector3 world = position;
            parent?.children.Remove(this);
            parent = newParent;
            parent?.children.Add(this);
            position = world;
        }
    }
}
