// Stand-in for the Unity engine: the components the scripts use, with no rendering and no audio.
using System;

namespace UnityEngine
{
    public class TextMesh : Component
    {
        public string text = string.Empty;
        public Color color = new Color(1, 1, 1);
    }

    public class Renderer : Component
    {
        /// <summary>The box of a text object: half a unit wide for each character, one unit high.</summary>
        public Bounds bounds
        {
            get
            {
                TextMesh mesh = GetComponent<TextMesh>();
                return new Bounds { size = new Vector3(mesh == null ? 1 : mesh.text.Length * 0.5f, 1, 0) };
            }
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Color color;
    }

    public class AudioClip : Object
    {
    }

    /// <summary>Plays nothing; notes the clip so the start can show it.</summary>
    public class AudioSource : Component
    {
        public AudioClip clip;

        public void Play()
        {
            Engine.played.Add(clip == null ? "none" : clip.name);
        }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; }
    }

    public class Collider : Component
    {
        public bool isTrigger;
    }

    /// <summary>A box centred on the object; only its x and y extents count.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);

        internal bool holds(float x, float y)
        {
            Vector3 centre = transform.position;
            return Math.Abs(x - centre.x) <= size.x / 2 && Math.Abs(y - centre.y) <= size.y / 2;
        }

        internal bool overlaps(BoxCollider other)
        {
            Vector3 centre = transform.position, otherCentre = other.transform.position;
            return Math.Abs(centre.x - otherCentre.x) < (size.x + other.size.x) / 2
                && Math.Abs(centre.y - otherCentre.y) < (size.y + other.size.y) / 2;
        }
    }

    /// <summary>Looks straight down the z axis: a screen point is the same world x and y.</summary>
    public class Camera : Behaviour
    {
        public static Camera main { get; } = new Camera();

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray { origin = new Vector3(position.x, position.y, -10) };
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return new Vector3(position.x, position.y, 0);
        }
    }
}
