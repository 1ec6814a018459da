// Stand-in for the Unity engine: the player loop that the start drives, one frame or one tap at a
// time, over the objects of the scene that is loaded.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double wake;
            public long frame;
        }

        /// <summary>The scene's objects, in the order they were made.</summary>
        public static List<GameObject> objects = new List<GameObject>();
        /// <summary>The clips played; the start empties it when it shows them.</summary>
        public static List<string> played = new List<string>();
        internal static List<GameObject> destroyed = new List<GameObject>();
        internal static List<Routine> coroutines = new List<Routine>();
        internal static bool tapped;
        internal static Vector3 tapPoint;
        static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();
        static double time;
        static long frameCount;

        internal static void clear()
        {
            objects.Clear();
            destroyed.Clear();
            coroutines.Clear();
            touching.Clear();
        }

        /// <summary>Keeps the object and its children out of the scene, for Instantiate to copy.</summary>
        public static void prefab(GameObject obj)
        {
            obj.inScene = false;
            objects.Remove(obj);
            foreach (Transform child in obj.transform.children)
                prefab(child.gameObject);
        }

        /// <summary>One frame with the mouse button going down at the point.</summary>
        public static void tap(float x, float y, float seconds)
        {
            tapped = true;
            tapPoint = new Vector3(x, y, 0);
            frame(seconds);
            tapped = false;
        }

        /// <summary>Awake and Start where due, Update, the coroutines that are due, the tap's pointer
        /// events, the triggers, and the objects destroyed in the frame.</summary>
        public static void frame(float seconds)
        {
            Time.deltaTime = seconds;
            time += seconds;
            frameCount++;
            // Awake runs at the start of the first frame after an object is made, Instantiate
            // copies included, whereas Unity calls it during creation or Instantiate.
            List<MonoBehaviour> scripts = live<MonoBehaviour>();
            foreach (MonoBehaviour script in scripts)
                if (!script.awoken && alive(script))
                {
                    script.awoken = true;
                    call(script, "Awake");
                }
            foreach (MonoBehaviour script in scripts)
                if (!script.started && alive(script))
                {
                    script.started = true;
                    call(script, "Start");
                }
            foreach (MonoBehaviour script in scripts)
                if (alive(script))
                    call(script, "Update");
            foreach (Routine routine in coroutines.ToArray())
                if (routine.frame < frameCount && routine.wake <= time + 1e-6 && coroutines.Remove(routine))
                    step(routine);
            if (tapped)
                click();
            triggers();
            foreach (GameObject obj in destroyed)
                remove(obj);
            destroyed.Clear();
        }

        internal static void step(Routine routine)
        {
            try
            {
                if (!routine.body.MoveNext())
                    return;
            }
            catch (Exception e)
            {
                Debug.LogError(e);
                return;
            }
            WaitForSeconds wait = routine.body.Current as WaitForSeconds;
            routine.wake = time + (wait == null ? 0 : wait.seconds);
            routine.frame = frameCount;
            coroutines.Add(routine);
        }

        internal static List<T> live<T>() where T : Component
        {
            List<T> found = new List<T>();
            foreach (GameObject obj in objects)
                if (obj.activeInHierarchy)
                    foreach (Component component in obj.components)
                        if (component is T match)
                            found.Add(match);
            return found;
        }

        static bool alive(Component component)
        {
            return component.gameObject.inScene && component.gameObject.activeInHierarchy;
        }

        static void click()
        {
            if (!Physics.Raycast(Camera.main.ScreenPointToRay(tapPoint), out RaycastHit hit))
                return;
            PointerEventData data = new PointerEventData { position = new Vector2(tapPoint.x, tapPoint.y), pointerPress = hit.collider.gameObject };
            foreach (Component component in hit.collider.gameObject.components.ToArray())
                if (component is EventTrigger trigger)
                {
                    call(trigger, "OnPointerEnter", data);
                    // Only enter and click are sent, both in the tap's frame; Unity's EventTrigger
                    // also gets down, up and exit, with the click on release.
                    call(trigger, "OnPointerClick", data);
                }
        }

        /// <summary>A collider that starts to overlap a trigger reaches the trigger's scripts.</summary>
        static void triggers()
        {
            // Only the trigger's own scripts get OnTriggerEnter, and no Rigidbody is needed; Unity
            // sends it to both objects' scripts.
            List<BoxCollider> boxes = live<BoxCollider>();
            foreach (BoxCollider trigger in boxes)
                foreach (BoxCollider other in boxes)
                    if (trigger.isTrigger && other.gameObject != trigger.gameObject && alive(trigger) && alive(other))
                    {
                        if (!trigger.overlaps(other))
                            touching.Remove((trigger, other));
                        else if (touching.Add((trigger, other)))
                            foreach (Component component in trigger.gameObject.components.ToArray())
                                if (component is MonoBehaviour script)
                                    call(script, "OnTriggerEnter", other);
                    }
        }

        static void remove(GameObject obj)
        {
            obj.inScene = false;
            objects.Remove(obj);
            coroutines.RemoveAll(routine => routine.owner.gameObject == obj);
            foreach (Transform child in obj.transform.children)
                remove(child.gameObject);
        }

        /// <summary>Calls the script's method of that name, private or not, as the engine does; an
        /// exception is logged and the frame goes on.</summary>
        static void call(MonoBehaviour script, string name, params object[] args)
        {
            for (Type type = script.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (method.Name == name && method.GetParameters().Length == args.Length)
                    {
                        try
                        {
                            method.Invoke(script, args);
                        }
                        catch (TargetInvocationException e)
                        {
                            Debug.LogError(e.InnerException);
                        }
                        return;
                    }
        }
    }
}
