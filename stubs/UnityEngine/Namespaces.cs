// Stand-in for the Unity engine: scene management, pointer events, and the namespaces that the
// scripts import without using anything in them.
using UnityEngine;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    /// <summary>Loading a scene empties it; the start then builds its objects.</summary>
    public static class SceneManager
    {
        static Scene active;

        public static Scene GetActiveScene()
        {
            return active;
        }

        public static void LoadScene(string sceneName)
        {
            active = new Scene { name = sceneName };
            Engine.clear();
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position;
        public GameObject pointerPress;
    }

    /// <summary>The engine hands it the taps on its object.</summary>
    public class EventTrigger : MonoBehaviour
    {
        public virtual void OnPointerEnter(PointerEventData eventData)
        {
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
        }
    }
}

namespace UnityEngine.UI
{
    class Placeholder
    {
    }
}

namespace UnityEngine.SocialPlatforms
{
    class Placeholder
    {
    }
}

namespace UnityEngine.Scripting
{
    class Placeholder
    {
    }
}
